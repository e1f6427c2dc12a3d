/*
 * Checks the Promise contract: a promise settles once through Fulfill, Fail or Cancel, and later
 * settle calls are ignored. A handler added after settling runs at once with the stored result or
 * error. Cancel marks the promise resolved but runs neither OnThen nor OnAlways. ChainResultTo
 * passes each outcome on to a second promise.
 */
using System.Collections.Generic;
using Cyrodor.UI.Utils;
using Xunit;

namespace Wellelor.Tests.UI
{
    public class PromiseTests
    {
        /// <summary>
        /// Base and Derived let the chain test forward a result between promises whose result types
        /// differ.
        /// </summary>
        class Base { }
        class Derived : Base { }

        [Fact]
        public void FulfilRunsThenAndAlwaysOnceAndLateSubscribersAtOnce()
        {
            var log = new List<string>();
            var promise = new Promise<string, int>();
            promise.OnThen += r => log.Add("then " + r);
            promise.OnOtherwise += e => log.Add("otherwise");
            promise.OnAlways += () => log.Add("always");

            promise.Fulfill("a");
            // Fail after Fulfill is ignored, so the OnOtherwise handler never logs.
            promise.Fail(1);
            // Subscribing after fulfilment runs the handler immediately with the stored "a".
            promise.OnThen += r => log.Add("late " + r);

            Assert.True(promise.IsResolved());
            Assert.Equal(new[] { "then a", "always", "late a" }, log);
        }

        [Fact]
        public void FailAndCancelReachOnlyTheirHandlers()
        {
            var log = new List<string>();
            var failed = new Promise<CyrodorVoid, int>();
            failed.OnThen += r => log.Add("then");
            failed.Fail(7);
            // Both handlers are added after Fail(7) and still run at once, giving "otherwise 7"
            // then "always".
            failed.OnOtherwise += e => log.Add("otherwise " + e);
            failed.OnAlways += () => log.Add("always");

            var cancelled = new Promise<CyrodorVoid, int>();
            cancelled.OnThen += r => log.Add("cancelled then");
            cancelled.OnAlways += () => log.Add("cancelled always");
            cancelled.Cancel();
            // Fulfill after Cancel is ignored, so the cancelled promise adds nothing to the log.
            cancelled.Fulfill(null);

            Assert.True(cancelled.IsResolved());
            Assert.Equal(new[] { "otherwise 7", "always" }, log);
        }

        [Fact]
        public void ChainForwardsResultErrorAndCancel()
        {
            var source = new Promise<Base, string>();
            var target = new Promise<Derived, string>();
            source.ChainResultTo(target);
            var result = new Derived();
            source.Fulfill(result);
            Derived received = null;
            // The chain has already fulfilled target, so this late handler receives the same
            // instance at once.
            target.OnThen += r => received = r;
            Assert.Same(result, received);

            var failing = new Promise<Base, string>();
            var failTarget = new Promise<Derived, string>();
            failing.ChainResultTo(failTarget);
            string error = null;
            failTarget.OnOtherwise += e => error = e;
            failing.Fail("boom");
            Assert.Equal("boom", error);

            var cancelling = new Promise<Base, string>();
            var cancelTarget = new Promise<Derived, string>();
            cancelling.ChainResultTo(cancelTarget);
            cancelling.Cancel();
            Assert.True(cancelTarget.IsResolved());
        }
    }
}
