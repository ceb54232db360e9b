/*
 * Test helpers that insert surveys and questions using the same SQL shapes the program uses and
 * return the new ids.
 */
namespace LJ_QuestionnaireSystem.Tests
{
    /// <summary>Rows a test starts from, written as the program writes them.</summary>
    public static class Data
    {
        public static int Survey(string name, int outCount = 0)
        {
            DbOperate db = new DbOperate();
            db.ExcuteSql("Insert into Lj_Survey (Survey_Name,Survey_Sponsor,Survey_OutCount,Survey_DateTime) Values(?,?,?,?)", name, "发起人", outCount, "2026-12-01");
            // The new id is read back by the survey name.
            return db.ExcuteScrSql("Select id From Lj_Survey Where Survey_Name=?", name);
        }

        /// <summary>A question with its options; type "0" is 单选题, "1" 多选题.</summary>
        public static int Title(int sid, string title, string type, params string[] options)
        {
            DbOperate db = new DbOperate();
            // For example, Title(sid, "年龄", "0") stores the content 年龄(单选题).
            string content = title + (type == "0" ? "(单选题)" : "(多选题)");
            db.ExcuteSql("Insert Into Lj_Title(Title_Sid,Title_Content,Title_Type,Title_IsAddTSt) Values(?,?,?,'1')", sid, content, type);
            // The id is found by content and survey together.
            int tid = db.ExcuteScrSql("Select id From Lj_Title Where Title_Content=? and Title_Sid=?", content, sid);
            // Order is set to the question's own id.
            db.ExcuteSql("Update Lj_Title Set Title_Order=? Where id=?", tid, tid);
            foreach (string option in options)
                db.ExcuteSql("Insert Into Lj_Result(Result_Sid,Result_Tid,Result_Content) Values(?,?,?)", sid, tid, option);
            // Keeps the survey's question count in step with the question just inserted.
            db.ExcuteSql("Update Lj_Survey Set Survey_TitleCount=Survey_TitleCount+1 Where id=?", sid);
            return tid;
        }
    }
}
