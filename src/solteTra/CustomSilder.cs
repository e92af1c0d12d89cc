/*
 * Shows a TrackBar with minus and plus buttons and a value label, and maps the integer slider
 * position linearly onto the range DisplayMinimum to DisplayMaximum. The label reads DisplayValue
 * formatted with DisplayFormat, followed by Unit. UpdateLabel rewrites it on construction, on
 * Load, on each slider change, and whenever Unit, DisplayFormat or either display bound is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace solteTra
{
	public partial class CustomSilder : UserControl
	{
		private double _DisplayMinimum = 0f;
		private string _Unit = "%";
		private string _DisplayFormat = "F1";
		private double _DisplayMaximum = 100.0f;

		public string DisplayName
		{
			get { return LabelName.Text; }
			set { LabelName.Text = value; }
		}

		public int Minimum
		{
			get { return trackBarSlider.Minimum; }
			set { trackBarSlider.Minimum = value; }
		}

		public int Maximum
		{
			get { return trackBarSlider.Maximum; }
			set { trackBarSlider.Maximum = value; }
		}

		public string Unit
		{
			get { return _Unit; }
			set
			{
				_Unit = value;
				UpdateLabel();
			}
		}

		public string DisplayFormat
		{
			get { return _DisplayFormat; }
			set { _DisplayFormat = value; UpdateLabel(); }
		}

		public double DisplayMinimum
		{
			get { return _DisplayMinimum; }
			set { _DisplayMinimum = value; UpdateLabel(); }
		}

		public double DisplayMaximum
		{
			get { return _DisplayMaximum; }
			set { _DisplayMaximum = value; UpdateLabel(); }
		}

		public double DisplayValue
		{
			get {
				// With the designer range 1 to 40 and the default display range 0 to 100, position
				// 20 gives 19/39, about 0.487, so DisplayValue is about 48.7 and the label reads
				// 48.7%.
				double d = (double)(trackBarSlider.Value - trackBarSlider.Minimum) / (double)(trackBarSlider.Maximum - trackBarSlider.Minimum);
				return (_DisplayMaximum - _DisplayMinimum) * d + _DisplayMinimum;
			}
			set {
				// This is the inverse mapping: setting 50 gives 0.5 * 39 + 1 = 20.5, which
				// Convert.ToInt32 rounds to even, 20. A result outside the slider range is dropped
				// rather than clamped, so the slider keeps its old position.
				double d = (value - _DisplayMinimum) / (_DisplayMaximum - _DisplayMinimum);
				int v = Convert.ToInt32(d * (trackBarSlider.Maximum - trackBarSlider.Minimum) + trackBarSlider.Minimum);
				if (v >= trackBarSlider.Minimum && v <= trackBarSlider.Maximum) {
					trackBarSlider.Value = v;
				}
			}
		}

		public CustomSilder()
		{
			InitializeComponent();
            UpdateLabel();
		}

		private void CustomSilder_Load(object sender, EventArgs e)
		{
			UpdateLabel();
		}

		private void buttonSliderDown_Click(object sender, EventArgs e)
		{
			if (trackBarSlider.Value > trackBarSlider.Minimum) { trackBarSlider.Value -= 1; }
		}

		private void buttonSliderUp_Click(object sender, EventArgs e)
		{
			if (trackBarSlider.Value < trackBarSlider.Maximum) { trackBarSlider.Value += 1; }
		}

		private void labelOutputRateValue_Click(object sender, EventArgs e)
		{
		}

		private void UpdateLabel()
		{
			labelOutputRateValue.Text = DisplayValue.ToString(_DisplayFormat) + _Unit;
		}

		private void trackBarSlider_ValueChanged(object sender, EventArgs e)
		{
			UpdateLabel();
		}
	}
}
