/*
 * Declares one contract spanning three model types: M_Survey for surveys, M_Question for their
 * questions and M_Answer for answers. Int-returning helpers work on question order ids within a
 * SurveyID, and answer-record methods key on SID, UserID and SubmitIP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvreTix.Model;

namespace EvreTix.IDAL
{
    public interface ID_Survey
    {
        bool AddSurvey(M_Survey m_Survey);
        bool UpdateSurvey(M_Survey m_Survey);
        M_Survey GetSurveyBySid(int SurveyID);
        bool DelSurveyBySid(int SurveyID);
        DataTable GetSurveyList();
        bool IsExistSur(string SurveyName);
        DataTable SearchSur(string SurKey);
        bool HasQuestion(int SurveyID);
        bool AddQuestion(M_Question info);
        bool DelQuestion(int QuestionID);
        M_Question GetQuestion(int QID);
        bool ExistQue(int SID, string Title);
        DataTable GetQuestionList(int SurveyID);
        /// <summary>
        /// Returns the same SurveyID's questions as an IList&lt;M_Question&gt;, whereas
        /// GetQuestionList returns them as a DataTable.
        /// </summary>
        IList<M_Question> GetQueList(int SurveyID);
        int GetMaxOrderID(int SurveyID);
        /// <summary>
        /// PreQusID and NexQusID both take a SurveyID and the current CurOrderID, and return an
        /// int.
        /// </summary>
        int PreQusID(int SurveyID, int CurOrderID);
        int NexQusID(int SurveyID, int CurOrderID);
        int GetMinOrderID(int SurveyID);
        bool AddAnswer(M_Answer info);
        int GetAnsCount(int QID);
        int GetAnsOptionCount(int Qid, string Ovalue);
        /// <summary>
        /// Takes the record's raw fields as separate arguments instead of a model object.
        /// </summary>
        bool AddAnswerRecord(int SID, int UserID, string SubmitIP, DateTime SubmitDate);
        bool HasAnswerBySID(int SID, int UserID);
        /// <summary>
        /// Returns an int, unlike HasAnswerBySID, which returns bool.
        /// </summary>
        int HasAnswerCountIP(int SID, string SubmitIP);
        bool UpdateQuestion(M_Question info);
    }
}
