/*
 * Pairs a display name with an integer value; ToString returns the name, so controls that display
 * objects through ToString show Name.
 */
namespace WindowsFormsApplication1
{
    public class ComboBoxItem
    {
        public string Name;
        public int Value;


        public ComboBoxItem(string Name, int Value)
        {
            this.Name = Name;
            this.Value = Value;
        }

        override public string ToString()
        {
            return Name;
        }
    }
}
