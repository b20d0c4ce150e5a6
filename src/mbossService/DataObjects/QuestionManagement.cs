/*
 * Base for quiz builders: one Random shared by all draws and a game level that subclasses map to
 * question counts.
 */
using System;

namespace mbossService.DataObjects
{
    public class QuestionManagement
    {
        protected Random _rnd;
        protected byte _gameLevel;

        public QuestionManagement(byte gameLevel)
        {
            _rnd = new Random();
            _gameLevel = gameLevel;
        }
    }
}
