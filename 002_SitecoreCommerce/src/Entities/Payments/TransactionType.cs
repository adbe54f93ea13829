/*
 * What a payment service does with a payment.
 */
namespace Sitecore.Commerce.Entities.Payments
{
    using System;

    /// <summary>
    /// Numbered 0 to 7 with None as 0; the others name what a payment service is asked to do, from
    /// authorizing to refunding.
    /// </summary>
    [Serializable]
    public class TransactionType : EnumType<TransactionType>
    {
        public static readonly TransactionType None = new TransactionType(0, "None");

        public static readonly TransactionType Authorize = new TransactionType(1, "Authorize");

        public static readonly TransactionType Reauthorize = new TransactionType(2, "Reauthorize");

        public static readonly TransactionType Capture = new TransactionType(3, "Capture");

        /// <summary>
        /// A value of its own, 4, apart from Capture at 3, so a test for Capture does not match it.
        /// </summary>
        public static readonly TransactionType ImmediateCapture = new TransactionType(4, "ImmediateCapture");

        /// <summary>
        /// Void, Reversal and Refund are three distinct values, 5 to 7; nothing in this type groups
        /// them.
        /// </summary>
        public static readonly TransactionType Void = new TransactionType(5, "Void");

        public static readonly TransactionType Reversal = new TransactionType(6, "Reversal");

        public static readonly TransactionType Refund = new TransactionType(7, "Refund");

        public TransactionType()
        {
        }

        public TransactionType(int value, string name) : base(value, name)
        {
        }
    }
}
