/*
 * Holds a title and a description string, each read and written only through its paired get and
 * set method, with no checks on the value.
 */
namespace TitleDescriptions
{
    internal class TitleDescriptionItem
    {
        private string title;
        private string description;

        public string GetTitle()
        {
            return title;
        }

        public void SetTitle(string value)
        {
            title = value;
        }

        public string GetDescription()
        {
            return description;
        }

        public void SetDescription(string value)
        {
            description = value;
        }
    }
}
