/*
 * Callback type that receives a SpeechAnalysisResult.
 */
namespace Branelor.Speech
{
    public delegate void OnSpeechAnalysisResultCalculated(SpeechAnalysisResult result);
}
