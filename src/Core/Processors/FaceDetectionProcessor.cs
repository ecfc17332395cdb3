/*
 * Runs face detection outside the frame pipeline on a BackgroundWorker and publishes the latest
 * result to each frame. Process counts frames. On every FaceTrackingSpeed-th frame, if the worker
 * is idle, it hands the worker a clone of the source image. DoWork detects on that clone and
 * disposes it, and RunWorkerCompleted stores the outcome in result. Each frame then receives a
 * clone of whatever result is current, which may come from an earlier frame or be null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Mars.Common.Logging;
using Mars.Common.Processing;
using Mars.inPhoto.Core.Processing;

namespace Mars.inPhoto.Core.Processors
{
    public class FaceDetectionProcessor : ProcessorBase, IDisposable
    {
        /// <summary>
        /// Assigned as the face rectangle of results in which no face was detected.
        /// </summary>
        private static readonly Rectangle defaultFaceRect = new Rectangle(1, 1, 1, 1);
        private readonly BackgroundWorker worker = new BackgroundWorker();
        private bool disposed;
        private long framesCounter;
        private FaceDetectionResult result;

        public FaceDetectionProcessor()
        {
            worker.RunWorkerCompleted += RunWorkerCompleted;
            worker.DoWork += DoWork;
            worker.WorkerSupportsCancellation = true;
        }

        public int FaceTrackingSpeed { get; set; }
        public IImageProcessorService ImageProcessor { get; set; }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void ResetResult()
        {
            // Cancellation is checked only after DetectFace returns, so a running detection
            // finishes but its result is dropped.
            worker.CancelAsync();
            result = null;
        }

        private void DoWork(object sender, DoWorkEventArgs args)
        {
            var frame = args.Argument as Bitmap;
            // This is thrown outside the try, so it reaches RunWorkerCompleted as args.Error and
            // is rethrown there.
            if (frame == null)
                throw new ArgumentException("frame as Bitmap == null");

            try
            {
                var worker = (BackgroundWorker) sender;
                var detectResult = ImageProcessor.DetectFace(frame);
                if (!detectResult.IsFaceDetected)
                    detectResult.Face = defaultFaceRect;
                if (worker.CancellationPending)
                    args.Cancel = true;
                else
                    args.Result = detectResult;
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("ERROR: FaceDetectionProcessor: {0}", ex);
            }
            finally
            {
                frame.Dispose();
            }
        }

        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            // Cleared first, so an error or a cancellation leaves no result from an older
            // detection.
            result = null;

            Exception error = args.Error;
            if (error != null)
            {
                // These exception types are dropped silently; any other error is rethrown from the
                // completion handler.
                if (error is InvalidOperationException ||
                    error is System.Runtime.InteropServices.SEHException ||
                    error is System.IO.FileNotFoundException)
                    return;
                throw error;
            }
            if (args.Cancelled)
                return;

            // Stays null if the worker did not return a FaceDetectionResult.
            result = args.Result as FaceDetectionResult;
        }

        internal override void Reset()
        {
            base.Reset();
            result = null;
            // Restarting at 0 makes the next detection happen after FaceTrackingSpeed more frames.
            framesCounter = 0;
        }

        public override void Process(ProcessorContext context)
        {
            lock (SyncRoot)
            {
                DetectFace(context);
                var current = result;
                if (current != null)
                    context.FaceDetectionResult = current.Clone();
            }
        }

        protected void DetectFace(ProcessorContext context)
        {
            framesCounter++;
            // With FaceTrackingSpeed 5, frames 5, 10, 15 and so on start a detection if the worker
            // is idle. A busy worker skips that frame, and a speed of 0 or less disables
            // detection.
            if (!worker.IsBusy && FaceTrackingSpeed > 0 && framesCounter%FaceTrackingSpeed == 0)
                worker.RunWorkerAsync(context.Source.Clone());
        }

        private void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && worker != null)
                {
                    worker.RunWorkerCompleted -= RunWorkerCompleted;
                    worker.DoWork -= DoWork;
                    worker.Dispose();
                }
                disposed = true;
            }
        }

        ~FaceDetectionProcessor()
        {
            // The finalizer only marks the object as disposed; the worker is released only through
            // Dispose().
            Dispose(false);
        }
    }
}
