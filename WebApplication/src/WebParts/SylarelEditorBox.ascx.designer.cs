namespace WebApplication.WebParts
{
    public partial class SylarelEditorBox
    {
        protected global::FredCK.FCKeditorV2.FCKeditor FCKeditor1;
    }
}
