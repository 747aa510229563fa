public partial class ADMIN_ADMIN
{
    protected global::System.Web.UI.WebControls.DataGrid Invoicesale;
}
