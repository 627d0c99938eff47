using System;

namespace TELNOVO.PaymentTransactionEngine
{
    /// <summary>
    /// A tag that was set (Value holds its text) or removed (Value is null).
    /// </summary>
    public class UpdatedTagsEventArgs : EventArgs
    {
        public TagsObject.Element Tag { get; private set; }
        public string Value { get; private set; }

        public UpdatedTagsEventArgs(TagsObject.Element tag, string value)
        {
            Tag = tag;
            Value = value;
        }
    }
}
