/*
 * A contract to initialize ads consent with a callback and to show its form.
 */
using System;

namespace Wellelor.Core.Ads
{
    public interface IAdsConsentManager : IDisposable
    {
        bool CanChangeConsent { get; }

        void Initialize(Action action);

        void ShowConsentForm();
    }
}
