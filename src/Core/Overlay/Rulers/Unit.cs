/*
 * Describes a unit of length as a name and a short caption. ToString returns only the caption, so
 * a unit shown in a list or text appears as, for example, "mm". Equality is by reference, so only
 * these shared instances match each other.
 */
namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class Unit
    {
        public static readonly Unit Micrometres = new Unit("Micrometres", "µm");
        public static readonly Unit Millimetres = new Unit("Millimetres", "mm");
        public static readonly Unit Centimetres = new Unit("Centimetres", "cm");

        public Unit(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; private set; }
        public string Caption { get; private set; }

        public override string ToString()
        {
            return Caption;
        }
    }
}
