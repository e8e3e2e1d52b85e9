/*
 * Template that adds one enabled CheckBox to each container it is instantiated in.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    public class SylarelTemplateCheckbox : ITemplate
    {
        public void InstantiateIn(Control container)
        {
            CheckBox cb = new CheckBox();
            cb.Enabled = true;
            container.Controls.Add(cb);
        }
    }
}
