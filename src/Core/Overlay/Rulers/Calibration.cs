/*
 * Settings that tie overlay measurements to a real unit: unit, display precision, measure and
 * scale graduation, plus a Name, which ToString returns. Default and Create give two starting
 * setups. Instances compare by a per-instance id, so two calibrations with identical values are
 * still unequal.
 */
namespace Mars.inPhoto.Core.Overlay.Rulers
{
    public class Calibration
    {
        private static int nextId;
        private readonly int id = ++nextId;
        /// <summary>
        /// Built once when the type is first used: centimetres with two decimals, with Name left
        /// unset.
        /// </summary>
        public static readonly Calibration Default = new Calibration
        {
            Unit = Unit.Centimetres,
            Precision = 2,
            Measure = new Measure(MeasureType.FullWidth, 10),
            Graduation = new ScaleGraduation(0.1f, 0.5f, 1),
        };
        public string Name { get; set; }
        public Unit Unit { get; set; }
        public int Precision { get; set; }
        public Measure Measure { get; set; }
        public ScaleGraduation Graduation { get; set; }

        /// <summary>
        /// Returns a new instance on each call, so its id differs from that of every other
        /// calibration.
        /// </summary>
        public static Calibration Create()
        {
            return new Calibration
            {
                Name = "Default",
                Unit = Unit.Micrometres,
                Precision = 0,
                Measure = new Measure(MeasureType.FullWidth, 10),
                Graduation = new ScaleGraduation(1, 5, 10),
            };
        }

        /// <summary>
        /// Copies the values but takes a new id, so the clone is not Equal to its source.
        /// Graduation is copied through its own Clone; the other properties are assigned as they
        /// are.
        /// </summary>
        public Calibration Clone()
        {
            return new Calibration
            {
                Name = Name,
                Unit = Unit,
                Precision = Precision,
                Measure = Measure,
                Graduation = Graduation.Clone(),
            };
        }
        public override string ToString()
        {
            return Name;
        }
        protected bool Equals(Calibration other)
        {
            return id == other.id;
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((Calibration) obj);
        }
        public override int GetHashCode()
        {
            return id;
        }
        /// <summary>
        /// Delegates to object.Equals, so two nulls are equal, a single null is not, and otherwise
        /// ids are compared.
        /// </summary>
        public static bool operator ==(Calibration left, Calibration right)
        {
            return Equals(left, right);
        }
        public static bool operator !=(Calibration left, Calibration right)
        {
            return !Equals(left, right);
        }
    }
}
