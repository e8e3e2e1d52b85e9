/*
 * Marks page classes with a display text and scans an assembly for the marked classes.
 * FindFunctionablePages walks the types of the assembly that called it and collects each
 * FunctionablePageAttribute placed directly on a type. It fills in BelongClassName with that
 * type's simple name and returns the attributes in the order GetTypes yields the types. It is an
 * instance method, so a caller creates an attribute object just to run the scan.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace SYLAREL.Web
{
    [AttributeUsage(AttributeTargets.Class)]
    public class FunctionablePageAttribute : Attribute
    {

        /// <summary>
        /// 表示テキスト（ページの名前）
        /// </summary>
        public string DisplayText { get; set; }

        /// <summary>
        /// 所属クラス名　（実装クラスの名前）
        /// </summary>
        public string BelongClassName { get; set; }

        /// <summary>
        /// タイプID　（親もしくは子）
        /// </summary>
        public string TypeIndentifier { get; set; }


        public FunctionablePageAttribute()
        {
        }

        public FunctionablePageAttribute(string displayText)
        {
            DisplayText = displayText;
        }

        public List<FunctionablePageAttribute> FindFunctionablePages()
        {
            var functionablePages = new List<FunctionablePageAttribute>();
            // The assembly of the method that called FindFunctionablePages, so a call made through
            // another library scans that library instead of the web application.
            Assembly assembly = Assembly.GetCallingAssembly();

            foreach (Type type in assembly.GetTypes())
            {
                // FunctionablePageAttributeを持ってないクラスが除外
                var typeFunctionablePageAttribute = type.GetCustomAttributes(typeof(FunctionablePageAttribute), false) as Attribute[];
                // FunctionablePageAttributeを持ってないクラスなら、戻って。
                if (typeFunctionablePageAttribute == null || typeFunctionablePageAttribute.Length <= 0) continue;

                // 情報取得する
                for (int i = 0; i < typeFunctionablePageAttribute.Length; i++)
                {
                    var functionablePageAttribute = typeFunctionablePageAttribute[i] as FunctionablePageAttribute;
                    if (functionablePageAttribute != null)
                    {
                        // 取得した情報を補充する
                        functionablePageAttribute.BelongClassName = type.Name;

                        functionablePages.Add(functionablePageAttribute);
                    }
                }
            }
            return functionablePages;
        }

    }
}
