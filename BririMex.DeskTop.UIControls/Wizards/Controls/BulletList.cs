/*
 * Draws a label's own text and then one line for each stored string, with the bullet character and
 * a space before each string. The string collection is created once in the constructor and exposed
 * without a setter, so callers and the designer edit its contents in place. Painting stacks the
 * lines by adding each measured line height to a running Y offset.
 */
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace BririMex.DeskTop.UIControls.Wizards.Controls
{
	/// <summary>
	/// Label with a collection for displaying bulleted lists
	/// </summary>
	public class BulletList : Label
	{
		StringCollection	items;
		/// <summary>
		/// The initial value matches the DefaultValue attribute, so the designer writes this
		/// property only when it is changed.
		/// </summary>
		char				bulletCharacter = '•';

		public BulletList()
		{
			this.items = new StringCollection();
		}

		/// <summary>
		/// Content serialization makes the designer write the collection's items, since the
		/// property has no setter to assign.
		/// </summary>
		[
		Browsable(true),
		Category("Appearance"),
		Description("A collection of items to appear with a bullet"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor("System.Windows.Forms.Design.StringCollectionEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")
		]
		public virtual StringCollection Items
		{
			get
			{
				return this.items;
			}
		}

		[
		Description("Gets/Sets the character that will be displayed before each bulleted item"),
		Category("Appearance"),
		DefaultValue('•'),
		Browsable(true)
		]
		public virtual char BulletCharacter
		{
			get
			{
				return this.bulletCharacter;
			}

			set
			{
				this.bulletCharacter = value;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics	g				= e.Graphics;
			PointF		writePoint		= new PointF(0,0);
			SizeF		lastStringSize;

			using (Brush brush = new SolidBrush(this.ForeColor))
			{
				StringFormat format = StringFormat.GenericTypographic;

				// The height of the label text sets where the first bullet line starts.
				lastStringSize = g.MeasureString(this.Text, this.Font);
				g.DrawString(this.Text, this.Font, brush, writePoint, format);


				foreach (string item in this.items)
				{
					string	formatItem = this.BulletCharacter + " " + item;

					// For example, with text 16 high and items 15 high, bullets are drawn at Y 16,
					// 31, 46.
					writePoint.Y = writePoint.Y + lastStringSize.Height;

					lastStringSize = g.MeasureString(formatItem, this.Font);

					Trace.WriteLine(writePoint.ToString());

					g.DrawString(formatItem, this.Font, brush, writePoint, format);
				}

			}
		}
	}
}
