using System.Collections.Generic;
using Dalravik.Infrastructure.BusinessRule;

namespace Dalravik.Infrastructure.DomainBase
{
    /// <summary>
    /// Base of every entity: holds its key and reports the rules that Validate finds broken.
    /// </summary>
    public abstract class EntityBase
    {
        private readonly List<BrokenRule> brokenRules = new List<BrokenRule>();

        protected EntityBase() : this(null)
        { }

        protected EntityBase(object key)
        {
            Key = key;
        }

        public object Key { get; }

        /// <summary>
        /// Runs Validate and returns the rules it added.
        /// </summary>
        public IList<BrokenRule> GetBrokenRules()
        {
            brokenRules.Clear();
            Validate();
            return brokenRules.AsReadOnly();
        }

        /// <summary>
        /// Records a broken rule, described by the message stored under messageKey.
        /// </summary>
        protected void AddBrokenRule(string messageKey)
        {
            brokenRules.Add(new BrokenRule(messageKey, GetBrokenRuleMessages().GetRuleDescription(messageKey)));
        }

        protected abstract void Validate();

        protected abstract BrokenRuleMessages GetBrokenRuleMessages();
    }
}
