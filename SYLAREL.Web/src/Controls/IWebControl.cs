namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// SYLARELのWebコントロールを示すインターフェースです。
    /// </summary>
    public interface IWebControl
    {
    }
}
