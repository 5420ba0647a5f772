/*
 * Draws a focusable button that paints its own text and focus frame and serves a form as an
 * IButtonControl. Mouse, Space key and focus handlers move ButtonState between its states, mostly
 * through OnStateChange. OnStateChange repaints only on a real change and ignores requests while
 * the control is disabled. A click is performed only if the state is still Pressed when Click or
 * the Space release arrives. PerformClick then copies DialogResult to the owning form and raises
 * Click.
 */
namespace Sellezo.TelvaNix.Vissup {
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Windows.Forms;

	public class TextButton : Control, IButtonControl {
		public enum ButtonGoState { Normal, Hot, Pressed, Disabled, Focused }

		public TextButton() {
			// UserPaint with AllPaintingInWmPaint leaves all drawing to OnPaint; StandardClick
			// lets the base raise Click, which the OnClick override filters.
			SetStyle(
				ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.FixedWidth |
				ControlStyles.FixedHeight |
				ControlStyles.StandardClick |
				ControlStyles.Selectable |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.DoubleBuffer |
				ControlStyles.AllPaintingInWmPaint, true);

			InitializeComponent();
		}

		DialogResult _dialogResult;
		bool _isDefault;

		[Category("Behavior")]
		[Description("The dialog result produced in a modal form by clicking the button.")]
		[DefaultValue(typeof(DialogResult), "None")]
		public DialogResult DialogResult {
			get { return _dialogResult; }
			// Values outside the DialogResult enum are ignored, leaving the old value.
			set {
				if (Enum.IsDefined(typeof(DialogResult), value))
					_dialogResult = value;
			}
		}

		[Browsable(false)]
		public bool IsDefault {
			get { return _isDefault; }
		}

		/// <summary>
		/// Repaints even when the flag is unchanged.
		/// </summary>
		public void NotifyDefault(bool value) {
			if (_isDefault != value) {
				_isDefault = value;
			}

			Invalidate();
		}

		public void PerformClick() {
			// Calls base.OnClick directly, bypassing the override below, which would route back
			// here. Click is raised only while the control can be selected, after the button's
			// DialogResult is handed to its form, as a Button does.
			if(CanSelect) {
				Form form = FindForm();
				if (form != null)
					form.DialogResult = DialogResult;
				base.OnClick(EventArgs.Empty);
			}
		}

		ButtonGoState _buttonState;

		[Browsable(false)]
		public ButtonGoState ButtonState {
			get { return _buttonState; }
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);

			if (e.KeyCode == Keys.Space) {
				_keyPressed = true;
				OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Pressed));
			}
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);

			if (e.KeyCode == Keys.Space) {
				// Only a Space press that reached Pressed, which needs the control enabled,
				// performs the click on release.
				if (ButtonState == ButtonGoState.Pressed)
					PerformClick();

				_keyPressed = false;
				OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Focused));
			}
		}

		protected override void OnMouseEnter(EventArgs e) {
			base.OnMouseEnter(e);

			if (!_keyPressed)
				OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Hot));
		}

		protected override void OnMouseLeave(EventArgs e) {
			base.OnMouseLeave(e);

			// IsDefault is true while focused, so leaving returns to Focused rather than Normal.
			if (!_keyPressed) {
				if (IsDefault)
					OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Focused));
				else
					OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Normal));
			}
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);

			if (e.Button == MouseButtons.Left) {
				Focus();
				OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Pressed));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Focused));
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);

			Rectangle r = new Rectangle(Point.Empty, Size);
			// Holding the left button inside keeps Pressed; dragging out turns the state Hot, so a
			// release outside performs no click.
			if (r.Contains(e.X, e.Y) && e.Button == MouseButtons.Left) {
				OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Pressed));
			} else {
				if (!_keyPressed) {
					OnStateChange(new ButtonGoStateEventArgs(ButtonGoState.Hot));
				}
			}
		}

		/// <summary>
		/// The base is not called, so Click is raised only through PerformClick and only after a
		/// press.
		/// </summary>
		protected override void OnClick(EventArgs e) {
			if (ButtonState == ButtonGoState.Pressed) {
				Focus();
				PerformClick();
			}
		}

		protected override void OnDoubleClick(EventArgs e) {
			if (ButtonState == ButtonGoState.Pressed) {
				Focus();
				PerformClick();
			}
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);

			// Set directly rather than through OnStateChange; NotifyDefault supplies the repaint.
			_buttonState = ButtonGoState.Focused;
			NotifyDefault(true);
		}

		protected override void OnLostFocus(EventArgs e) {
			base.OnLostFocus(e);

			// Clears the default flag and repaints, so the focus rectangle goes with the focus.
			NotifyDefault(false);

			_buttonState = ButtonGoState.Normal;
		}

		protected override void OnEnabledChanged(EventArgs e) {
			base.OnEnabledChanged(e);

			// Set directly because OnStateChange ignores changes while disabled.
			_buttonState = (Enabled) ? ButtonGoState.Normal : ButtonGoState.Disabled;
			Invalidate();
		}
		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);

			Invalidate();
		}

		protected override void OnPaintBackground(PaintEventArgs e) {
			base.OnPaintBackground(e);
		}

		protected override void OnPaint(PaintEventArgs e) {
			DrawCaption(e.Graphics);
			DrawFocus(e.Graphics);

			base.OnPaint(e);
		}


		protected override void OnParentBackColorChanged(EventArgs e) {
			base.OnParentBackColorChanged(e);
			Invalidate();
		}
		protected override void OnParentBackgroundImageChanged(EventArgs e) {
			base.OnParentBackgroundImageChanged(e);
			Invalidate();
		}

		#region Methods implementation
		/// <summary>
		/// Skipping an unchanged state avoids a repaint on every mouse move.
		/// </summary>
		void OnStateChange(ButtonGoStateEventArgs e) {
			if (Enabled && (_buttonState != e.NewState)) {
				_buttonState = e.NewState;
				Invalidate();
			}
		}

		private void DrawFocus(Graphics g) {
			if (Focused && TabStop) {
				// The frame is inset 2 px from each edge and is drawn only while focused and a tab
				// stop.
				Rectangle r = Rectangle.Inflate(ClientRectangle, -2, -2);
				using (Pen pen = new Pen(Color.FromArgb(0xA0, 0xB6, 0xC5), 1)) {
					g.DrawRectangle(pen, r);
				}
			}
		}

		protected override Size DefaultSize {
			get { return new Size(64, 32); }
		}

		private void DrawCaption(Graphics g) {
			Point p = new Point(0, 0);
		
			// The caption is drawn at the top-left in the control's Font, not centred.
			g.DrawString(Text, Font, Brushes.DarkOrange, p);
		}

		#endregion

		#region ButtonGoStateEventArgs Class
		/// <summary>
		/// Carries the requested state into OnStateChange; it is not raised as an event.
		/// </summary>
		class ButtonGoStateEventArgs : EventArgs {
			public ButtonGoState NewState { get; private set; }

			public ButtonGoStateEventArgs(ButtonGoState state) {
				NewState = state;
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// True between Space down and up; while set, mouse hovering cannot overwrite the pressed
		/// state.
		/// </summary>
		private bool _keyPressed;
	}
}
