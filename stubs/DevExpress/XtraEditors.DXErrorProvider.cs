// Stand-in for the DevExpress library (DevExpress.XtraEditors.DXErrorProvider): the WinForms ErrorProvider underneath.
namespace DevExpress.XtraEditors.DXErrorProvider
{
	public class DXErrorProvider : System.Windows.Forms.ErrorProvider
	{
	}

	public enum ErrorType { None, Default, Information, Warning, Critical }
}
