/*
 * UserInfo is the contact aggregate root that IContactRepository loads. Both constructors end in
 * EntityBase's keyed constructor, and the parameterless one passes a null key.
 */
using System;
using Dalravik.Infrastructure.DomainBase;


namespace Dalravik.Model.Contact
{
    public class UserInfo : EntityBase, IAggregateRoot
    {
        public UserInfo() : this(null)
        { }

        public UserInfo(object key) : base(key)
        {
        }

        protected override void Validate()
        {
            throw new NotImplementedException();
        }

        protected override Dalravik.Infrastructure.DomainBase.BrokenRuleMessages GetBrokenRuleMessages()
        {
            throw new NotImplementedException();
        }
    }
}
