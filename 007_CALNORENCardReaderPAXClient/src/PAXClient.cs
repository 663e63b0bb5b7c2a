/*
 * Public terminal operations, each of which builds a request model, sends it through the inherited
 * SendRequest and casts the returned object to the reply type it expects. Sale and void go through
 * private CreditSale or Void and then Credit, and the resulting CreditResponse is translated into
 * flatter result objects. On the way, card-type and verification-method codes are mapped to
 * readable values. Methods that return a value give null, or -1 for ShowDialog, when the reply is
 * missing or of another type. ShowMessage is the one synchronous call and blocks its caller until
 * the send completes.
 */
using System;
using System.Net.Security;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.PAX.Client.Enums;
using CALNOREN.Card.Reader.PAX.Client.Extensions;
using CALNOREN.Card.Reader.PAX.Client.Interfaces;
using CALNOREN.Card.Reader.PAX.Client.Models;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Reports;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Transaction.Fields;


namespace CALNOREN.Card.Reader.PAX.Client
{
    public class PAXClient : PAXClientBase
    {
        public PAXClient(string terminalAddress, int port, bool useSsl = false, Action onConnected = null) : base(terminalAddress, port, useSsl, onConnected)
        { }

        /// <summary>
        /// Returns the summary together with the raw reply, or (null, null) when no reply came
        /// back.
        /// </summary>
        public async Task<(CreditSaleResponse, CreditResponse)> ProcessCreditSale(decimal amount, string referenceNumber)
        {
            CreditSaleResponse saleResponse = null;

            var response = await CreditSale(amount, referenceNumber);

            if (response == null)
                return (null, null);

            // Success means exactly the code "000000"; any other code, including null, gives false
            // because string.Compare then returns nonzero.
            saleResponse = new CreditSaleResponse
            {
                IsSuccessful = (string.Compare(response.ResponseCode, "000000") == 0)
            };

            // A "100001" code becomes a TimeoutException after the summary is created, so that
            // summary never reaches the caller.
            if (string.Compare(response.ResponseCode, "100001") == 0)
                throw new TimeoutException();

            if (saleResponse.IsSuccessful)
            {
                // On success the host, account and trace objects are dereferenced without null
                // checks, so a successful reply must include all three.
                saleResponse.AuthCode = response.HostInformation.AuthCode;

                if (response.AdditionalInformation.ContainsKey("HRef"))
                {
                    saleResponse.GatewayTxnId = response.AdditionalInformation["HRef"];
                }

                saleResponse.AccountNumberLastFour = response.AccountInformation.Account;
                saleResponse.CardType = GetCardType(response.AccountInformation.CardType);
                saleResponse.TransactionNumber = response.TraceInformation.TransactionNumber;
                saleResponse.CardHolder = response.AccountInformation.CardHolder;
                saleResponse.ExpiryDate = response.AccountInformation.ExpirationDate;

                if (response.AdditionalInformation.ContainsKey("AID"))
                {
                    saleResponse.AID = response.AdditionalInformation["AID"];
                }

                if (response.AdditionalInformation.ContainsKey("TC"))
                {
                    saleResponse.TC = response.AdditionalInformation["TC"];
                }

                if (response.AdditionalInformation.ContainsKey("APPLAB"))
                {
                    saleResponse.ApplicationLabel = response.AdditionalInformation["APPLAB"];
                }

                // Without a CVM key the enum holds the raw value -1. A CVM value outside "0" to
                // "7" maps to NotSpecified instead.
                saleResponse.CardholderVerificationMethod = (CardholderVerificationMethod)(response.AdditionalInformation.ContainsKey("CVM") ? (int)GetCardholderVerificationMethod(response.AdditionalInformation["CVM"]) : -1);
                saleResponse.EntryMode = response.AccountInformation.EntryMode;
            }

            // These two are set for both outcomes, so a caller can read the terminal's text on a
            // decline as well.
            saleResponse.Message = response.ResponseMessage;
            saleResponse.TerminalResponse = response;

            return (saleResponse, response);
        }

        /// <summary>
        /// Returns null when no reply came back. Otherwise success follows the same "000000" rule
        /// as a sale, and AuthCode is read from HostInformation only when it succeeds.
        /// </summary>
        public async Task<CreditVoidResponse> ProcessCreditVoid(string transactionNumber)
        {
            CreditVoidResponse response = null;

            var voidResponse = await Void(transactionNumber);

            if (voidResponse != null)
            {
                response = new CreditVoidResponse();
                response.IsSuccessful = (string.Compare(voidResponse.ResponseCode, "000000") == 0);

                if (response.IsSuccessful)
                {
                    response.AuthCode = voidResponse.HostInformation.AuthCode;
                }
            }

            return response;
        }

        /// <summary>
        /// Codes "04" and "07" both give DISCOVER. Any unlisted code, null included, falls through
        /// to OTHER; for example, "05" yields OTHER.
        /// </summary>
        private string GetCardType(string cardType)
        {
            var resultCardType = "OTHER";

            switch (cardType)
            {
                case "01":
                    resultCardType = "VISA";
                    break;
                case "02":
                    resultCardType = "MASTERCARD";
                    break;
                case "03":
                    resultCardType = "AMEX";
                    break;
                case "04":
                case "07":
                    resultCardType = "DISCOVER";
                    break;
                default:
                    break;
            }

            return resultCardType;
        }

        /// <summary>
        /// Only the single-character strings "0" to "7" are recognised; anything else, null
        /// included, leaves NotSpecified.
        /// </summary>
        private CardholderVerificationMethod GetCardholderVerificationMethod(string cvm)
        {
            var cardholderVerificationMethod = CardholderVerificationMethod.NotSpecified;

            switch (cvm)
            {
                case "0":
                    cardholderVerificationMethod = CardholderVerificationMethod.Fail;
                    break;
                case "1":
                    cardholderVerificationMethod = CardholderVerificationMethod.PlaintextOfflinePIN;
                    break;
                case "2":
                    cardholderVerificationMethod = CardholderVerificationMethod.OnlinePIN;
                    break;
                case "3":
                    cardholderVerificationMethod = CardholderVerificationMethod.PlaintextOfflinePINAndSignature;
                    break;
                case "4":
                    cardholderVerificationMethod = CardholderVerificationMethod.EncipheredOfflinePIN;
                    break;
                case "5":
                    cardholderVerificationMethod = CardholderVerificationMethod.EncipheredOfflinePINAndSignature;
                    break;
                case "6":
                    cardholderVerificationMethod = CardholderVerificationMethod.Signature;
                    break;
                case "7":
                    cardholderVerificationMethod = CardholderVerificationMethod.NoCVMRequired;
                    break;
                default:
                    break;
            }

            return cardholderVerificationMethod;
        }

        #region Administrative

        public async Task<InitializeResponse> InitializeTerminal()
        {
            // Null when the reply is missing or is not an InitializeResponse.
            var response = await SendRequest(new InitializeRequest());

            return response as InitializeResponse;
        }

        public async Task Cancel()
        {
            await SendRequest(new CancelRequest());
        }

        public async Task ClearMessage()
        {
            await SendRequest(new ClearMessageRequest());
        }

        public async Task Reset()
        {
            await SendRequest(new ClearMessageRequest());
        }

        public async Task Reboot()
        {
            await SendRequest(new RebootRequest());
        }

        public async Task<string> InputText(string title = "", int inputType = 0, int minLength = 0, int maxLength = 32, string defaultValue = "", int timeout = 100)
        {
            var request = new InputTextRequest
            {
                Title = title,
                InputType = inputType,
                MinLength = minLength,
                MaxLength = maxLength,
                DefaultValue = defaultValue,
                Timeout = timeout
            };

            var response = await SendRequest(request);

            // Gives the entered text, or null when no InputTextResponse comes back.
            return (response as InputTextResponse)?.Text;
        }

        /// <returns>Btn num or -1</returns>
        public async Task<int> ShowDialog(string title, string button1, string button2 = "", string button3 = "", string button4 = "")
        {
            var request = new ShowDialogRequest
            {
                Title = title,
                Button1 = button1,
                Button2 = button2,
                Button3 = button3,
                Button4 = button4
            };

            var response = await SendRequest(request);

            return (response as ShowDialogResponse)?.ButtonNumber ?? -1;
        }

        public void ShowMessage(string message)
        {
            // Runs the async send on the thread pool and blocks until it finishes. GetResult
            // rethrows any failure to the caller, and the reply is ignored.
            Task.Run(() => SendRequest(new ShowMessageRequest
            {
                DisplayMessage = message
            })).GetAwaiter().GetResult();
        }

        public async Task ShowCenteredMessage(int timeout, string title = "", string message1 = "", string message2 = "")
        {
            await SendRequest(new ShowCenteredMessageRequest
            {
                Title = title,
                Message1 = message1,
                Message2 = message2,
                Timeout = timeout
            });
        }

        public async Task<string> GetVariable(string variableName)
        {
            var request = new GetVariableRequest();
            // Variable requests use EDC type "00", while the report requests below use "01".
            request.EDCType = "00";
            request.VariableName1 = variableName;

            var response = await SendRequest(request);

            // Only the first variable slot is sent and read back, so one call handles exactly one
            // variable.
            return (response as GetVariableResponse)?.VariableValue1;
        }

        public async Task SetVariable(string variableName, string variableValue)
        {
            var request = new SetVariableRequest();
            request.EDCType = "00";
            request.VariableName1 = variableName;
            request.VariableValue1 = variableValue;

            await SendRequest(request);
        }

        #endregion

        #region Reports

        public async Task<DetailReportResponse> GetDetailReport()
        {
            var request = new DetailReportRequest();
            request.EDCType = "01";

            var response = await SendRequest(request);

            return response as DetailReportResponse;
        }

        /// <summary>
        /// Sends the record number as decimal text; for example, 5 becomes "5".
        /// </summary>
        public async Task<DetailReportResponse> GetDetailReport(int recordNumber)
        {
            var request = new DetailReportRequest();
            request.EDCType = "01";
            request.RecordNumber = $"{recordNumber}";

            var response = await SendRequest(request);

            return response as DetailReportResponse;
        }

        #endregion

        #region Transaction

        private async Task<CreditResponse> CreditSale(decimal amount, string referenceNumber)
        {
            var creditRequest = new CreditRequest
            {
                TransactionType = "01",
                AmountInformation = new AmountInformation { TransactionAmount = amount },
                TraceInformation = new TraceInformation { ReferenceNumber = referenceNumber },
                AccountInformation = new AccountInformation { DupOverrideFlag = "1" } // We want to allow duplicate transactions
            };

            return await Credit(creditRequest);
        }

        private async Task<CreditResponse> Void(string transactionNumber)
        {
            // The void identifies the original sale by the TransactionNumber that
            // ProcessCreditSale copied from TraceInformation, and ReferenceNumber is fixed at "1".
            var voidRequest = new CreditRequest
            {
                TransactionType = "16",
                TraceInformation = new TraceInformation { ReferenceNumber = "1", TransactionNumber = transactionNumber }
            };

            return await Credit(voidRequest);
        }

        private async Task<CreditResponse> Credit(CreditRequest request)
        {
            // The as cast gives null both for a missing reply and for one that is not a
            // CreditResponse, and the public methods handle both as no reply.
            return await SendRequest(request) as CreditResponse;
        }

        #endregion
    }
}
