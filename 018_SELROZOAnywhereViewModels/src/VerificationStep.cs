/*
 * Serves as the first step: it holds the verification options to choose from and passes the chosen
 * one to its callback.
 */
using SELROZO.Anywhere.Common;
using SELROZO.Anywhere.Common.Helpers;
using System;
using System.Collections.Generic;

namespace SELROZO.Anywhere.ViewModels
{
    public class VerificationStep : BaseStep<VerificationOption>
    {
        
        public VerificationStep(Action<VerificationOption> next) : base(next)
        {
        }

        public IEnumerable<VerificationOption> Options { get; private set; }
        public override int Step => 1;


        /// <summary>
        /// Options has a private setter, so the change notice is raised here to let the view
        /// refresh the list.
        /// </summary>
        public void Update(IEnumerable<VerificationOption> options)
        {
            Options = options;
            RaisePropertyChanged(()=> Options);

        }
    }
}
