/*
 * Analyzes speech at a location and reports the result through a callback.
 */
namespace Branelor.Speech
{
    public interface ISpeechAnalyzerSystem : IBaseSystem
    {
        void Analyze(string location, OnSpeechAnalysisResultCalculated onResultCalculated);
    }
}
