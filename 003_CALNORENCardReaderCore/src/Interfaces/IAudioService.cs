/*
 * Contract for audio readers: scanning reports found devices through OnAudioDeviceArrival;
 * ConnectAudioDevice returns success as bool.
 */
using System;
using System.Threading.Tasks;

using CALNOREN.Card.Reader.Core.Models;

namespace CALNOREN.Card.Reader.Core.Interfaces
{
    public interface IAudioService
    {
        Action<IDevice>? OnAudioDeviceArrival { get; set; }

        Task<bool> ConnectAudioDevice(IDevice device);

        void StartAudioScan();

        void StopAudioScan();
    }
}
