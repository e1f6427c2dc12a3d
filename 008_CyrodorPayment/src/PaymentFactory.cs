/*
 * Registers the payment services with the container only once, because the static flag makes later
 * Setup calls do nothing. It maps IPaymentManager to PaymentManager and registers BillingManager
 * itself.
 */
using Cyrodor.Payment;
using Cyrodor.UI.Injection;

namespace Cyrodor.Payment
{
    public static class PaymentFactory
    {
        private static bool _initialized;

        public static void Setup(IContainer container)
        {
            if (!_initialized)
            {
                _initialized = true;
                PlatformSetup(container);
            }
        }

        private static void PlatformSetup(IContainer container)
        {
            container.Register<IPaymentManager, PaymentManager>();
            container.Register<BillingManager>();
        }
    }
}
