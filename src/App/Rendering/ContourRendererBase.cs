/*
 * Abstract base for renderers that build a 2D compound contour from a family type and arbitrary
 * data, report its validity through an out flag, and hold the pen and brushes used to draw it.
 */
using REX.ContentGenerator.Geometry;
using REX.ContentGenerator.Families;

using System.Drawing;
using App.Generation;
using REX.Common;

namespace App.Rendering
{
	internal abstract class ContourRendererBase
	{
		public ContourRendererBase()
		{
			// The outline pen and background brush are created new for each instance, while the
			// fill uses the shared system white brush.
			this.outlinePen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f);
			this.fillBrush = System.Drawing.Brushes.White;
			this.backgroundBrush = new System.Drawing.SolidBrush(Color.LightGray);
		}

		public abstract REX.ContentGenerator.Geometry.Contour_Compound2D CreateContour(REX.ContentGenerator.Families.REXFamilyType familyType, object data, out bool isValid);

		protected REX.ContentGenerator.Families.REXFamilyType family;

		public System.Drawing.Pen outlinePen;

		public System.Drawing.Brush fillBrush;

		public System.Drawing.Brush backgroundBrush;

		public virtual bool IsEnabled()
		{
			return true;
		}
	}
}
