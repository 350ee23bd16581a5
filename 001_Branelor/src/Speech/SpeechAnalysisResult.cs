/*
 * Serializable speech analysis output: speaker, file name, text, confidence and timestamp.
 */
using System;

namespace Branelor.Speech
{
    [Serializable]
    public struct SpeechAnalysisResult
    {
        public string speaker;
        public string filename;
        public string text;
        public float confidence;
        public DateTime timestamp;
    }
}
