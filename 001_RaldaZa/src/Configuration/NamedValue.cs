/*
 * Holds a label and a description as plain settable properties, both null until assigned, with no
 * validation.
 */
namespace Configuration
{
    class NamedValue
    {
        private string label;
        public string Label
        {
            get => label;
            set => label = value;
        }
        private string description;
        public string Description
        {
            get => description;
            set => description = value;
        }
        public NamedValue()
        {
        }

    }
}
