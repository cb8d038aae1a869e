<%@ Page Language="C#" Inherits="ASP.manage_Question_QuestionGuide" %>
<html>
<body>
    <form id="formGuide" runat="server">
        <h3>试题管理</h3>
        <ul>
            <li><a href="Add_Papers_System.aspx?menu=Add">添加系统试卷</a></li>
            <li><a href="QuestionsView.aspx">查看系统试题</a></li>
            <li><a href="Question_User_Manage.aspx">用户试题管理</a></li>
            <li><a href="ExAnswerManage.aspx">考试答案管理</a></li>
            <li><a href="ScoreStatics.aspx">成绩统计</a></li>
        </ul>
    </form>
</body>
</html>
