/*
 * Holds music questions and their answer records, returned together as one result.
 */
using System.Collections.Generic;
using mbossService.DataObjects;
using Bridenex.MBoss.V2;

namespace Bridenex.MBoss.V3
{
    public class OutPutMusic
    {
        public List<QuestionMBMusic> TotalData { get; set; }
        public List<Answer> Answers { get; set; }
    }
}
