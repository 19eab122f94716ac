/*
 * Holds a table of descriptions by key. A subclass fills it in PopulateMessages, which the base
 * constructor calls, so the table is ready before EntityBase.AddBrokenRule looks up a key.
 */
using System.Collections.Generic;

namespace Dalravik.Infrastructure.DomainBase
{
    /// <summary>
    /// The descriptions of an entity's broken rules, by message key.
    /// </summary>
    public abstract class BrokenRuleMessages
    {
        private readonly Dictionary<string, string> messages = new Dictionary<string, string>();

        protected BrokenRuleMessages()
        {
            PopulateMessages();
        }

        public string GetRuleDescription(string messageKey)
        {
            // An unknown key throws KeyNotFoundException.
            return messages[messageKey];
        }

        protected void AddMessage(string messageKey, string message)
        {
            // A repeated key throws ArgumentException.
            messages.Add(messageKey, message);
        }

        protected abstract void PopulateMessages();
    }
}
