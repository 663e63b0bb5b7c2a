/*
 * Holds the process-wide list of endpoints that checkout requests fan out to, created lazily as a
 * single instance reached through Instance.
 */
using SELROZO.Anywhere.Service.Common.Interfaces;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.Service
{
    public sealed class EndpointRegistrar
    {
        private readonly List<IEndpoint> _endpoints;
        private static readonly Lazy<EndpointRegistrar> _endpointRegistrar = new Lazy<EndpointRegistrar>(() => new EndpointRegistrar());

        EndpointRegistrar()
        {
            _endpoints = new List<IEndpoint>();
        }

        public static EndpointRegistrar Instance => _endpointRegistrar.Value;

        public void Register(IEndpoint endpoint)
        {
            _endpoints.Add(endpoint);
        }

        public void UnRegister(IEndpoint endpoint)
        {
            _endpoints.Remove(endpoint);
        }

        public void UnRegisterAll()
        {
            _endpoints.Clear();
        }

        /// <summary>
        /// Returns the list itself, not a copy, so later Register or UnRegister calls show up in
        /// it.
        /// </summary>
        public IEnumerable<IEndpoint> Endpoints => _endpoints;
    }
}
