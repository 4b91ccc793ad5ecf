// Stand-in for the store's billing service, which can't be reached here. It answers unpaid: a
// purchase waits until the host delivers the store's answers, and only a test's own call to
// PayNextPurchase makes the next answer paid.
using System;
using System.Collections.Generic;

namespace BillingStandIn
{
    public static class BillingStore
    {
        static readonly List<KeyValuePair<string, Action<string, bool>>> _pending = new List<KeyValuePair<string, Action<string, bool>>>();
        static bool _payNext;

        public static string PublicKey { get; private set; }

        public static int PendingCount { get { return _pending.Count; } }

        public static void Connect(string publicKey)
        {
            PublicKey = publicKey;
        }

        public static void Purchase(string sku, Action<string, bool> onAnswer)
        {
            _pending.Add(new KeyValuePair<string, Action<string, bool>>(sku, onAnswer));
        }

        public static void PayNextPurchase()
        {
            _payNext = true;
        }

        /// <summary>
        /// Answers every waiting purchase.
        /// </summary>
        public static void DeliverAnswers()
        {
            List<KeyValuePair<string, Action<string, bool>>> answering = new List<KeyValuePair<string, Action<string, bool>>>(_pending);
            _pending.Clear();
            foreach (KeyValuePair<string, Action<string, bool>> purchase in answering)
            {
                bool paid = _payNext;
                _payNext = false;
                purchase.Value(purchase.Key, paid);
            }
        }

        public static void Reset()
        {
            _pending.Clear();
            _payNext = false;
        }
    }
}
