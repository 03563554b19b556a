/*
 * Gives every control derived from it a 9-point Segoe UI font.
 */
using System.Drawing;
using DevExpress.XtraEditors;

namespace Valmeria.SharedAddIn
{
	public class BaseUserControl : XtraUserControl
	{
		public BaseUserControl()
		{
			Font = new Font("Segoe UI", 9F);
		}
	}
}
