/*
 * Links pairs of DropDownLists so that choosing an item in a driving list refills a dependent list
 * in the browser. Each list's DataTable data source is written out as a JavaScript array of value,
 * text and relation triples. A shared changedownlist function filters the dependent array by the
 * driver's selected value. Callers run RegisterObjectPrepare for each pair, which also filters the
 * dependent list on the server by the current selection. They then attach handlers with
 * RegisterEvent and finish with RegisterObjectComplete, which places the collected arrays into the
 * script and registers it as a startup script.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SYLAREL.Web.Controls
{
    /// <summary>
    /// 联动下拉通用类
    /// </summary>
    public class ReamMoveDropDownList
    {
        #region 字段

        /// <summary>
        /// html部分+JS函数
        /// </summary>
        private string CilentScript = "";
        /// <summary>
        /// 客户端注册需要调用的JS函数
        /// </summary>
        private string RegisterScript = "";

        #endregion

        #region 构造方法

        public ReamMoveDropDownList()
        {
            // The RegisterScriptoylb token marks where RegisterObjectComplete later inserts the
            // array declarations; the function text fills the second slot.
            CilentScript = "<script language=\"javascript\"> {0} {1} </script>";
            CilentScript = string.Format(CilentScript, "RegisterScriptoylb", GetFunctionCilentScript());
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// 初始化数组
        /// </summary>
        /// <param name="ddl"></param>
        /// <returns></returns>
        private string GetInitArrayScript(System.Web.UI.WebControls.DropDownList ddl, string driverRelation)
        {
            // The list's DataSource must still be a DataTable when this runs, and the value, text
            // and relation columns must exist in it.
            string valueField = ddl.DataValueField;
            string textField = ddl.DataTextField;
            string relationField = driverRelation;   //关联列           
            DataTable objects = (DataTable)ddl.DataSource;

            // Script names come from the server ID, e.g. ID ddlB gives the counter countddlB and
            // the array ArrayddlB, which RegisterEvent refers to by the same names.
            string FlagOfDropDownList = ddl.ID.Trim();
            string stringcount = "count" + FlagOfDropDownList;
            string stringarrayname = "Array" + FlagOfDropDownList;

            string stringInitArray = @"
     var {0} = 0;
     {1} = new Array();";

            stringInitArray = string.Format(stringInitArray + " \n", stringcount, stringarrayname);
            DataRow objectrow = null;
            for (int i = 0; i < objects.Rows.Count; i++)
            {
                objectrow = objects.Rows[i];
                // Each row becomes ArrayddlB[countddlB++] = new Array(value, text, relation), with
                // all three fields JavaScript-string-encoded so that quotes and backslashes stay
                // inside the literals.
                stringInitArray += string.Format(stringarrayname + "[" + stringcount
                    + "++] = new Array(\"{0}\",\"{1}\",\"{2}\");\n",
                    HttpUtility.JavaScriptStringEncode(objectrow[valueField].ToString()),
                    HttpUtility.JavaScriptStringEncode(objectrow[textField].ToString()),
                    HttpUtility.JavaScriptStringEncode(objectrow[relationField].ToString()));
            }
            return stringInitArray;
        }

        /// <summary>
        /// 联动下拉列表的客户端操作函数
        /// </summary>
        /// <returns></returns>
        private string GetFunctionCilentScript()
        {
            // The client function removes every option of the dependent list. It then finds the
            // driver's selected value among the first elements of the driver array, and adds an
            // option for each dependent entry whose third element equals that value. With no
            // selection the dependent list is left empty.
            return
                  @"  
   function changedownlist(Driver,ArrayDriver,Drivener,ArrayDrivener)
   {
    var SelectedBigId,i,j,Relation;
    var DrivenerLn = Drivener.options.length;
    var DriverSelectedIndex = Driver.selectedIndex;

    //清空“从动方”数据
    while(DrivenerLn--)
    {
     Drivener.options[DrivenerLn] = null;
    }
        
    //取得关联列的值
    if(DriverSelectedIndex!=-1)  //驱动方有数据
    {
     SelectedBigId = Driver.options[DriverSelectedIndex].value; 
      
     for (i=0;i<ArrayDriver.length;i++)
     {
      if (SelectedBigId == ArrayDriver[i][0])
      {
       Relation = ArrayDriver[i][0];
       break;
      }
     }
    
     //重新加载“从动方”数据
     j = 0;     
     for (i=0 ;i< ArrayDrivener.length ;i++)     
     {
      if (Relation == ArrayDrivener[i][2])
      {
       Drivener.options[j] = new Option(ArrayDrivener[i][1],ArrayDrivener[i][0]);
       j++;
      }
     }
    }
   }";
        }

        /// <summary>
        /// 向客户端输出
        /// </summary>
        private void WriteScriptToCilent()
        {
            // Removing the token leaves only the inserted arrays and the function in the script
            // block.
            string strStartUpScript = CilentScript.Replace("RegisterScriptoylb", "");
            // The current handler must be a Page; otherwise pg is null and the registration throws
            // NullReferenceException.
            Page pg = HttpContext.Current.Handler as Page;

            // Registration uses a fixed key for this type, so ClientScriptManager ignores a second
            // registration in the same request.
            pg.ClientScript.RegisterStartupScript(this.GetType(), "dropDownList", strStartUpScript);
        }

        /// <summary>
        /// 初始化从动方
        /// </summary>      
        private void InitDrivener(System.Web.UI.WebControls.DropDownList driver, string driverRelation, System.Web.UI.WebControls.DropDownList drivener, string drivenerRelation)
        {
            DataTable objDrivIener = (DataTable)drivener.DataSource;
            string strSelectedValue = driver.SelectedValue;
            DataView objdataview = new DataView(objDrivIener);

            // Filters the dependent rows on the server to match the driver's current value. Single
            // quotes are doubled for the RowFilter literal, e.g. a'b becomes 'a''b', and a null
            // selection filters on the empty string.
            objdataview.RowFilter = drivenerRelation + "='" +
                (strSelectedValue ?? string.Empty).Replace("'", "''") + "'";

            drivener.Items.Clear();
            // From here on the DataSource is a DataView, so GetInitArrayScript can no longer be
            // called on this list.
            drivener.DataSource = objdataview;
            drivener.DataTextField = drivener.DataTextField;
            drivener.DataValueField = drivener.DataValueField;
            drivener.DataBind();
        }
        #endregion

        #region 方法

        /// <summary>
        /// 联动下拉
        /// </summary>
        /// <param name="driver">驱动方</param>
        /// <param name="driverRelation">驱动方的关联列</param>
        /// <param name="drivener">从动方</param>
        /// <param name="drivenerRelation">从动方的关联列</param>
        /// <param name="isOnlyPrepareDrivener">是否只处理从动方，true表示只处理从动方，false表示同时处理主次方</param>
        public void RegisterObjectPrepare(System.Web.UI.WebControls.DropDownList driver, string driverRelation, System.Web.UI.WebControls.DropDownList drivener, string drivenerRelation, bool isOnlyPrepareDrivener)
        {
            // With true only the dependent list's array is emitted, which suits a driver whose
            // array an earlier pair in a chain has already written.
            if (!isOnlyPrepareDrivener)
            {
                RegisterScript += GetInitArrayScript(driver, driverRelation);
            }
            // The dependent array must be built before InitDrivener swaps its DataSource for a
            // DataView; otherwise the DataTable cast would throw InvalidCastException.
            RegisterScript += GetInitArrayScript(drivener, drivenerRelation);
            InitDrivener(driver, driverRelation, drivener, drivenerRelation);
        }

        /// <summary>
        /// 此方法完毕注册操作
        /// </summary>
        public void RegisterObjectComplete()
        {
            // The token stays in front of the collected arrays and is stripped afterwards by
            // WriteScriptToCilent.
            CilentScript = CilentScript.Replace("RegisterScriptoylb", "RegisterScriptoylb " + RegisterScript);
            WriteScriptToCilent();
        }

        /// <summary>
        /// 绑定联动事件
        /// </summary>
        public void RegisterEvent(System.Web.UI.WebControls.DropDownList driver, System.Web.UI.WebControls.DropDownList drivener)
        {
            // The client ID locates the element through document.all, while the server ID names
            // the arrays built by GetInitArrayScript.
            string sClientIdDrvier = driver.ClientID.Trim();
            string sClientIdDrivener = drivener.ClientID.Trim();

            string sIdDriver = driver.ID.Trim();
            string sIdDrivener = drivener.ID.Trim();

            // The call is appended to any existing onchange script instead of replacing it.
            driver.Attributes["onchange"] +=
                "javascript:changedownlist(" +
                "document.all." + sClientIdDrvier +
                ",Array" + sIdDriver +
                ",document.all." + sClientIdDrivener +
                ",Array" + sIdDrivener + ");";
        }

        /// <summary>
        /// 绑定联动事件（本页面调用，应用在gridview描述上） 暂时的方法
        /// </summary>
        public void RegisterEvent(System.Web.UI.WebControls.DropDownList registerObject, System.Web.UI.WebControls.DropDownList driver, System.Web.UI.WebControls.DropDownList drivener)
        {
            string sIdDriver = driver.ID.Trim();
            string sIdDrivener = drivener.ID.Trim();

            // This overload uses the server IDs for the element lookup as well, and attaches the
            // call to a third list, registerObject.
            registerObject.Attributes["onchange"] +=
                "javascript:changedownlist(" +
                "document.all." + sIdDriver +
                ",Array" + sIdDriver +
                ",document.all." + sIdDrivener +
                ",Array" + sIdDrivener + ");";
        }
        #endregion
    }
}
