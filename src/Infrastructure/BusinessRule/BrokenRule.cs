namespace Dalravik.Infrastructure.BusinessRule
{
    /// <summary>
    /// A rule that an entity's validation found broken.
    /// </summary>
    public class BrokenRule
    {
        public BrokenRule(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }

        public string Description { get; }
    }
}
