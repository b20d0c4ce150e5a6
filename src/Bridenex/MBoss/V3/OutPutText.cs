/*
 * Pairs text questions with their answer records in one returned result.
 */
using System.Collections.Generic;
using Bridenex.MBoss.V2;

namespace Bridenex.MBoss.V3
{
    public class OutPutText
    {
        public List<QuestionMBText> TotalData { get; set; }
        public List<Answer> Answers { get; set; }
    }
}
