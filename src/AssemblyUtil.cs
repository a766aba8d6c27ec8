/*
 * Creates a screen from its ID by reflection: it looks up the type torrelio.<ID> in this assembly
 * only and calls its parameterless constructor.
 */
using System;

namespace torrelio
{
    /// <summary>
    /// 画面IDからその画面クラスを作る
    /// </summary>
    public static class AssemblyUtil
    {
        /// <summary>torrelio.画面ID のインスタンス。無い画面IDは null。</summary>
        public static object createInstance(string formId)
        {
            Type type = typeof(AssemblyUtil).Assembly.GetType("torrelio." + formId);
            return type == null ? null : Activator.CreateInstance(type);
        }
    }
}
