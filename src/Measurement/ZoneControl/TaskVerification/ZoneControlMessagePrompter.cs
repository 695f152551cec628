/*
 * Shows a custom prompt on the instrument by sending menu commands, then polls the task-list state
 * every 200 ms until a non-idle answer arrives or CloseTaskListErrorPrompt ends the wait from
 * another thread. Two flags shared between the polling thread and the closing thread carry that
 * cancel request.
 */
using System;
using System.Threading;
using ATSIICore.Connection.Exact;
using AlraLio;

namespace ATSII.Measurement.ZoneControl.TaskVerification
{
    internal class ZoneControlMessagePrompter : IDeviceMessagePrompter
    {
        private readonly IInstrumentConnectionAries _exactInstrumentConnection;
        private bool _waitingForResponse;
        private bool _cancelled;

        public ZoneControlMessagePrompter(IInstrumentConnectionAries exactInstrumentConnection)
        {
            _exactInstrumentConnection = exactInstrumentConnection;
            _waitingForResponse = false;
        }

        public CustomPromptDecisionStatus DisplayTaskListError(string errorMessage, string question)
        {
            _waitingForResponse = true;
            _cancelled = false;


            // The message and question are joined by a newline and passed through
            // CreateUCNCompliantString before being sent.
            string concatenatedString = ExactUtility.CreateUCNCompliantString(errorMessage + Environment.NewLine + question);
            _exactInstrumentConnection.SendCommand($"Menu Prompt Custom {concatenatedString}");
            _exactInstrumentConnection.SendCommand("Menu Go TaskListDecision");


            CustomPromptDecisionStatus taskListStateStatus = CustomPromptDecisionStatus.Idle;

            // The loop also ends on Error, which comes from an empty or unrecognised reply.
            while (_waitingForResponse && taskListStateStatus == CustomPromptDecisionStatus.Idle)
            {
                taskListStateStatus = GetTaskListStateStatus();
                Thread.Sleep(200);
            }

            // A cancel overrides whatever status was last read, so closing during the final poll
            // still reports Cancel.
            return _cancelled ? CustomPromptDecisionStatus.Cancel : taskListStateStatus;
        }

        public void ClearCustomMessage()
        {
            _exactInstrumentConnection.SendCommand("Menu Prompt Clear");
        }

        private CustomPromptDecisionStatus GetTaskListStateStatus()
        {
            var status = _exactInstrumentConnection.SendCommand("TaskListState Get");

            if (string.IsNullOrEmpty(status))
            {
                return CustomPromptDecisionStatus.Error;
            }
            // Replies are matched ignoring case under the current culture.
            if (status.Equals("DecisionIdle", StringComparison.CurrentCultureIgnoreCase))
            {
                return CustomPromptDecisionStatus.Idle;
            }
            if (status.Equals("YesPressed", StringComparison.CurrentCultureIgnoreCase))
            {
                return CustomPromptDecisionStatus.Yes;
            }
            if (status.Equals("NoPressed", StringComparison.CurrentCultureIgnoreCase))
            {
                return CustomPromptDecisionStatus.No;
            }

            return CustomPromptDecisionStatus.Error;
        }

        public void CloseTaskListErrorPrompt()
        {
            // Only ends the polling loop in DisplayTaskListError, which then returns Cancel;
            // nothing is sent to the instrument here.
            _cancelled = true;
            _waitingForResponse = false;
        }
    }
}
