/*
 * Rotates the source and preview images of each frame by the selected quarter-turn, passing each
 * stream through its own Rotator. Callers can step the rotation left or right, or reset it to
 * none. Rotation is read and written under SyncRoot, so a frame applies one value to both images.
 */
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core.Processors
{
    public class RotateProcessor : ProcessorBase
    {
        /// <summary>
        /// Rotation values are treated as integers 0 to 3 and wrapped modulo this count.
        /// </summary>
        private const int RotationsCount = 4;
        private readonly Rotator sourceRotator = new Rotator();
        private readonly Rotator previewRotator = new Rotator();
        private Rotation rotation;

        public Rotation Rotation
        {
            get
            {
                lock(SyncRoot)
                {
                    return rotation;
                }
            }
            set
            {
                lock(SyncRoot)
                {
                    rotation = value;
                }
            }
        }

        public override void Process(ProcessorContext context)
        {
            lock (SyncRoot)
            {
                context.Source =  sourceRotator.Rotate(context.Source, rotation);
                context.Preview = previewRotator.Rotate(context.Preview, rotation);            
            }
        }

        public void ResetRotation()
        {
            Rotate(RotationDirection.None);
        }

        public void RotateLeft()
        {
            Rotate(RotationDirection.Left);
        }

        public void RotateRight()
        {
            Rotate(RotationDirection.Right);
        }

        private void Rotate(RotationDirection direction)
        {
            // RotationDirection.None matches no case and therefore resets to Rotation.None.
            var nextRotation = Rotation.None;
            switch (direction)
            {
                case RotationDirection.Left:
                    // Adding the count keeps the operand non-negative, so turning left from 0
                    // gives 3 rather than -1.
                    nextRotation = (Rotation)(((int)rotation - 1 + RotationsCount) % RotationsCount);
                    break;
                case RotationDirection.Right:
                    // Turning right from 3 wraps to 0.
                    nextRotation = (Rotation)(((int)rotation + 1) % RotationsCount);
                    break;
            }
            lock (SyncRoot)
            {
                rotation = nextRotation;
            }
        }
    }
}
