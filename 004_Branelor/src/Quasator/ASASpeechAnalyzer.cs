/*
 * Polls a local speech-detection web service and turns its newest result into a Branelor
 * SpeechAnalysisResult. Init first asks the service whether it is available, and only a "true"
 * reply turns polling on. After that, each Update advances a repeating timer. Whenever the timer
 * fires, Analyze requests the result list, and OnReceivedResponse passes the first entry to the
 * callback given at construction unless its timestamp repeats the last one delivered.
 */
using System;
using Branelor;
using Branelor.Speech;
using Branelor.Network;
using UnityEngine;

namespace Quasator
{
    public class ASASpeechAnalyzer : BaseSystem, ISpeechAnalyzerSystem
    {
        #region etc

        [Serializable]
        public class ASASpeechAnalysisResult
        {
            public double Timestamp = 0;// Unix TS in ms.
            public float Confidence = 0f;

            public string SpeakerID = "";
            public string Filename = "";
            public string Text = "";
        }

        #endregion
        Branelor.Network.IWebRequestSystem webRequester;
        Branelor.Speech.OnSpeechAnalysisResultCalculated onResultCalculated;

        #region ctors
        public ASASpeechAnalyzer(IWebRequestSystem webRequester, float queryInverval, OnSpeechAnalysisResultCalculated onResultCalculated)
        {
            this.webRequester = webRequester;
            this.onResultCalculated = onResultCalculated;
            this.timer = new Timer(queryInverval);
            this.timer.autoReset = true;
        }

        #endregion
        Timer timer;
        /// <summary>
        /// Timestamp of the last result delivered, used to skip repeats.
        /// </summary>
        double lastTimeStamp = 0;
        public override void Init()
        {
            base.Init();
            webRequester.Get<string>("https://localhost:5000/SpeechDetection/WebApiAvailable", OnAvailableResult);
        }

        bool update = false;
        private void OnAvailableResult(string result)
        {
            // A null reply leaves polling off, and bool.Parse accepts "true" or "false" in any
            // case but throws on any other text.
            update = (result != null) && bool.Parse(result);
        }

        /// <summary>
        /// Reports through the callback passed here, not the stored one, so callers can route
        /// one-off queries elsewhere.
        /// </summary>
        public void Analyze(string location, OnSpeechAnalysisResultCalculated onResultCalculated)
        {
            webRequester.Get<ASASpeechAnalysisResult[]>(location, result =>
            {
                OnReceivedResponse(result, onResultCalculated);
            });
        }


        private void OnReceivedResponse(ASASpeechAnalysisResult[] result, Branelor.Speech.OnSpeechAnalysisResultCalculated cb)
        {
            // Entries after the first are ignored, and a zero or unchanged timestamp means nothing
            // new, so a result is reported once even though polling repeats.
            if (result == null || result.Length == 0 || result[0].Timestamp == 0 || result[0].Timestamp == lastTimeStamp)
            {
                return;
            }

            lastTimeStamp = result[0].Timestamp;
            cb?.Invoke(ConvertResultToBranelor(result[0]));
        }

        private SpeechAnalysisResult ConvertResultToBranelor(ASASpeechAnalysisResult result)
        {
            // The timestamp is divided by 1000 to turn milliseconds into seconds, so 1500 ms
            // becomes 1.5 s.
            return new SpeechAnalysisResult()
            {
                speaker = result.SpeakerID,
                confidence = result.Confidence,
                filename = result.Filename,
                text = result.Text,
                timestamp = Branelor.DateTime.UnixTimeStampToDateTime(result.Timestamp / 1000.0)
            };
        }

        public override void Update(float dt)
        {
            base.Update(dt);
            if (update &&  timer.Update(dt))
            {
                Analyze("https://localhost:5000/SpeechDetection/Results", onResultCalculated);
            }
        }
    }
}
