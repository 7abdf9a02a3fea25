/*
 * Shows a modal progress dialog while a Worker runs on a BackgroundWorker thread, and a 100 ms
 * timer copies the worker's Progress into the bar. When the work ends, the worker is disposed and
 * the dialog closes. Any exception from the background thread is rethrown on the caller's thread
 * once ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Runtime.CompilerServices;

namespace ElraTec {
    public partial class WorkerWindow : Form {
        public abstract class Worker : IDisposable, IProgress {
            /// <summary>
            /// Volatile because the worker thread writes this value while the UI timer reads it,
            /// with no lock.
            /// </summary>
            volatile int m_progressPercent;

            public abstract void Run();
            public abstract void Dispose();

            public int Progress {
                get {
                    return m_progressPercent;
                }

                set {
                    m_progressPercent = value;
                }
            }
        }

        private class LambdaWorker : Worker {
            Action<IProgress> m_workerLambda;

            public LambdaWorker(Action<IProgress> in_workerLambda) {
                m_workerLambda = in_workerLambda;
            }

            public override void Dispose() {
            }

            public override void Run() {
                // Passes itself as the IProgress, so the lambda reports progress by setting
                // Progress.
                m_workerLambda(this);
            }
        }

        public WorkerWindow() {
            InitializeComponent();

            m_logProgress.Minimum = 0;
            m_logProgress.Maximum = 100;

            m_timer.Interval = 100;
            m_timer.Tick += timer_Tick;

            m_timer.Start();

            m_workerThread.DoWork += workerThread_DoWork;
            m_workerThread.RunWorkerCompleted += workerThread_RunWorkerCompleted;
        }

        Timer m_timer = new Timer();
        BackgroundWorker m_workerThread = new BackgroundWorker();

        Exception m_workerException = null;
        Worker m_worker = null;


        public void Run(IWin32Window in_owner, Worker in_worker) {
            // The ProgressBar range is 0–100, so the starting Progress must already lie in that
            // range or this assignment throws.
            m_logProgress.Value = in_worker.Progress;
            m_workerException = null;
            m_worker = in_worker;
            m_workerThread.RunWorkerAsync(in_worker);

            // Blocks until workerThread_RunWorkerCompleted calls Close, which BackgroundWorker
            // raises on this UI thread.
            this.ShowDialog(in_owner);

            if(m_workerException != null) {
                throw(m_workerException);
            }
        }

        public void Run(IWin32Window in_owner, Action<IProgress> in_workerLambda) {
            Run(in_owner, new LambdaWorker(in_workerLambda));
        }

        public string LabelText {
            get {
                return m_label.Text;
            }

            set {
                m_label.Text = value;
            }
        }

        void workerThread_DoWork(object in_sender, DoWorkEventArgs in_args) {
            Worker worker = (Worker) in_args.Argument;

            worker.Run();
        }
        void workerThread_RunWorkerCompleted(object in_sender, RunWorkerCompletedEventArgs in_args) {
            // Error is null on success, so Run only rethrows a real failure.
            m_workerException = in_args.Error;

            m_worker.Dispose();
            
            this.Close();
        }
        void timer_Tick(object in_sender, EventArgs in_args) {
            // Clamped, so a Progress of 150 shows 100 and -5 shows 0.
            m_logProgress.Value = Math.Max(0, Math.Min(100, m_worker.Progress));
        }
    }
}
