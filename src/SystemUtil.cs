namespace torrelio
{
    /// <summary>
    /// 画面共通の小さな処理
    /// </summary>
    public static class SystemUtil
    {
        /// <summary>項目の見出し（FieldTitle）をラベルの文字にする</summary>
        public static void setFieldTitle(RegistMainteLogic logic, string labelId, string fieldId)
        {
            ((BaseTextBox)logic.thisForm.getControl(fieldId)).FieldTitle = logic.getFieldString(labelId);
        }
    }
}
