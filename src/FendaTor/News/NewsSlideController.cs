/*
 * Slides a right-docked news panel between 5 and 400 pixels wide. ShowNews fills the body and
 * opens the panel, then starts a five-second auto-close timer. Toggle, wired to the button, marks
 * the panel as opened by the user, which blocks auto-close. Open and Close only set a target width
 * and start the caller-supplied animation timer. Its OnTick moves the width by a fixed step and,
 * on arrival, records the open state, flips the arrow and resumes the body layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace FendaTor.News
{
    public sealed class NewsSlideController
    {
        private const int CollapsedWidth = 5;
        private const int ExpandedWidth = 400;

        /// <summary>
        /// Fifteen-millisecond ticks over a 300 ms slide give 20 steps, which RecalcStep turns into
        /// a per-tick pixel step.
        /// </summary>
        private const int IntervalMs = 15;
        private const int DurationMs = 300;

        private readonly Panel _slidePanel;
        private readonly Label _header;
        private readonly FlowLayoutPanel _body;
        private readonly Button _toggle;
        private readonly System.Windows.Forms.Timer _timer;

        /// <summary>
        /// Set only when a slide finishes, so during a slide it still holds the previous state.
        /// </summary>
        private bool _isOpen;
        private int _targetWidth;
        private int _stepPx;
        /// <summary>
        /// Keeps Open and Close from suspending body layout twice when a slide is reversed midway;
        /// the single ResumeLayout in OnTick balances one suspend.
        /// </summary>
        private bool _isAnimating;
        private readonly System.Windows.Forms.Timer _autoCloseTimer;
        private bool _openedManually;

        public NewsSlideController(
            Panel slidePanel,
            Label header,
            FlowLayoutPanel body,
            Button toggle,
            System.Windows.Forms.Timer timer)
        {
            _slidePanel = slidePanel;
            _header = header;
            _body = body;
            _toggle = toggle;
            _timer = timer;

            _autoCloseTimer = new System.Windows.Forms.Timer
            {
                Interval = 5000
            };

            // Stops itself first, so each Start yields at most one tick. It closes the panel only
            // if ShowNews opened it, the panel is open and no slide is running. It does not retry
            // otherwise.
            _autoCloseTimer.Tick += (_, _) =>
            {
                _autoCloseTimer.Stop();

                if (_isOpen && !_openedManually && !_timer.Enabled)
                {
                    Close();
                }
            };

            Initialize();
        }

        private void Initialize()
        {
            // edge setup
            _slidePanel.Dock = DockStyle.Right;
            _slidePanel.Width = CollapsedWidth;
            // body setup
            _body.FlowDirection = FlowDirection.TopDown;
            _body.WrapContents = false;
            _body.AutoScroll = true;

            // toggle
            _toggle.Text = "❯";

            _toggle.Click += (_, _) => Toggle();

            // timer config
            _timer.Interval = IntervalMs;
            _timer.Tick += OnTick;


            RecalcStep();
        }

        private void RecalcStep()
        {
            int delta = System.Math.Abs(ExpandedWidth - CollapsedWidth);
            int steps = System.Math.Max(1, DurationMs / IntervalMs);
            // Integer division: a delta of 395 over 20 steps gives 19 px. Opening from 5 takes 20
            // ticks to reach 385 and a clamped 21st tick to reach 400.
            _stepPx = System.Math.Max(1, delta / steps);
        }

        // ---------------- PUBLIC API ----------------

        public void ShowNews(string header, IList<NewsMessage> messages)
        {
            // Opening from news clears the manual flag, so auto-close can apply again.
            _openedManually = false;
            _autoCloseTimer.Stop();
            _header.Text = header;

            _body.SuspendLayout();

            _body.Controls.Clear();

            for (int i = 0; i < messages.Count; i++)
            {
                // Dividers go only between messages: three messages give block, divider, block,
                // divider, block.
                if (i > 0)
                    _body.Controls.Add(BuildDivider());

                _body.Controls.Add(BuildMessageBlock(messages[i]));
            }

            _body.ResumeLayout();

            Open();
            // Started together with the slide, so the five seconds include the 300 ms opening.
            _autoCloseTimer.Start();
        }

        public void Toggle()
        {
            // Any click counts as manual, so auto-close stays off until the next ShowNews.
            _openedManually = true;
            _autoCloseTimer.Stop();
            if (_isOpen)
                Close();
            else
                Open();
        }

        // ---------------- ANIMATION ----------------

        private void Open()
        {
            if (!_isAnimating)
                _body.SuspendLayout();
            _isAnimating = true;
            _targetWidth = ExpandedWidth;
            // A reversal mid-slide only changes the target, and OnTick continues from the current
            // width toward it.
            _timer.Start();
        }

        private void Close()
        {
            // Stops a pending auto-close so it cannot fire once a close has begun.
            _autoCloseTimer.Stop();
            if (!_isAnimating)
                _body.SuspendLayout();
            _isAnimating = true;
            _targetWidth = CollapsedWidth;
            _timer.Start();
        }

        private void OnTick(object sender, System.EventArgs e)
        {
            int w = _slidePanel.Width;

            // Completion is detected on the tick after the width lands on the target; the clamp
            // below makes it land exactly.
            if (w == _targetWidth)
            {
                _timer.Stop();
                _isOpen = _targetWidth == ExpandedWidth;

                _toggle.Text = _isOpen ? "❮" : "❯";
                _isAnimating = false;
                _body.ResumeLayout(true);
                return;
            }

            int sign = w < _targetWidth ? +1 : -1;
            int next = w + (sign * _stepPx);

            // Clamps overshoot: widening from 385 by 19 would give 404, so the width is set to
            // 400.
            if (sign > 0 && next > _targetWidth) next = _targetWidth;
            if (sign < 0 && next < _targetWidth) next = _targetWidth;

            _slidePanel.Width = next;
        }

        // ---------------- UI BUILDERS ----------------

        private Control BuildDivider()
        {
            // One-pixel rule, 380 px wide, with 30 px of space above and below.
            var divider = new Panel
            {
                Height = 1,
                Width = ExpandedWidth - 20,
                BackColor = SystemColors.ControlDark,
                Margin = new Padding(0, 30, 0, 30)
            };

            return divider;
        }

        private Control BuildMessageBlock(NewsMessage msg)
        {
            var panel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = true,
                Margin = new Padding(0, 6, 0, 6)
            };

            if (!string.IsNullOrWhiteSpace(msg.Title))
            {
                panel.Controls.Add(new Label
                {
                    AutoSize = true,
                    MaximumSize = new Size(ExpandedWidth - 40, 0),
                    Text = msg.Title,
                    Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold),
                    Margin = new Padding(0, 0, 0, 4)
                });
            }

            if (!string.IsNullOrWhiteSpace(msg.Body))
            {
                panel.Controls.Add(new Label
                {
                    AutoSize = true,
                    MaximumSize = new Size(ExpandedWidth - 40, 0),
                    Text = msg.Body,
                });
            }

            // A null or empty bullet list adds nothing; otherwise a 6 px spacer comes before the
            // bullets.
            if (msg.Bullets != null && msg.Bullets.Count > 0)
            {
                panel.Controls.Add(new Panel { Height = 6, Width = 1 });

                foreach (var b in msg.Bullets)
                {
                    // Bullets wrap at 340 px and are indented 12 px by padding.
                    panel.Controls.Add(new Label
                    {
                        AutoSize = true,
                        MaximumSize = new Size(ExpandedWidth - 60, 0),
                        Text = "• " + b,
                        Padding = new Padding(12, 0, 10, 0)
                    });
                }
            }

            return panel;
        }
    }
}
