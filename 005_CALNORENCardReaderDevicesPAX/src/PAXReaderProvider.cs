/*
 * Drives a PAX payment terminal over a network socket. Connect builds a PAXClient for an address
 * and port and initializes the terminal, WaitForCard runs a credit sale, and GetTransactionHistory
 * reads the terminal's detail report. The client, the initialized flag and CurrentConnection are
 * shared across these calls, and _client is only created by Connect, so Connect must run before
 * the other operations. Results and failures flow out mainly through OnSwipe, OnReaderError,
 * OnTimeout and OnLog rather than through return values. A static semaphore lets only one credit
 * sale run at a time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CALNOREN.Card.Reader.Core.Enums;
using CALNOREN.Card.Reader.Core.Interfaces;
using CALNOREN.Card.Reader.Core.Models;
using CALNOREN.Card.Reader.PAX.Client;
using CALNOREN.Card.Reader.PAX.Client.Enums;
using CALNOREN.Card.Reader.PAX.Client.Models;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Administration;
using CALNOREN.Card.Reader.PAX.Client.Models.Commands.Reports;

namespace CALNOREN.Card.Reader.Devices.PAX;

public sealed class PAXReaderProvider : IReaderProvider, ISwipeProvider, INetworkService, ITransactionProvider<ITransaction>
{
    /// <summary>
    /// Static, so it serializes credit sales across every instance of the provider, not just
    /// Instance; an initial and maximum count of one make it a mutex.
    /// </summary>
    private static readonly SemaphoreSlim SemaphoreSlim = new SemaphoreSlim(1, 1);

    public static PAXReaderProvider Instance { get; } = new();

    private PAXClient _client;
    /// <summary>
    /// True only after InitializeTerminal returned a non-empty serial number on the current client;
    /// cleared when Connect builds a new client or a communication failure occurs during a sale.
    /// </summary>
    private bool _isInitialized = false;

    public Action<ReaderError> OnReaderError { get; set; }
    public Action OnTimeout { get; set; }
    public Action<LogInfo> OnLog { get; set; }
    public IDevice CurrentDevice { get; set; }

    public Action<BatteryStatus> OnBatteryStatusChanged { get; set; }

    /// <summary>
    /// Forwards to the static PAXClientBase registration rather than to _client, so it does not
    /// depend on Connect having run.
    /// </summary>
    public void RegisterSocketHandler<T>() where T : class
    {
        PAXClientBase.RegisterSocketHandler<T>();
    }

    /// <summary>
    /// Returns an already-completed task whose result is null.
    /// </summary>
    public Task<DeviceInfo> GetDeviceInfo()
    {
        return Task.FromResult<DeviceInfo>(null);
    }

    /// <summary>
    /// Reports whether the terminal has been initialized, not whether the socket is currently open.
    /// </summary>
    public bool IsConnected() => _isInitialized;

    public bool OutOfScope => true;

    /// <summary>
    /// Asks the terminal to cancel through _client without taking the semaphore, so it can run
    /// while WaitForCard holds it; reset is not read. Returns false after logging if Cancel throws.
    /// </summary>
    public async Task<bool> StopWaitForCard(bool reset = false)
    {
        try
        {
            await _client.Cancel();
        }
        catch (Exception ex)
        {
            OnLog?.Invoke(new LogInfo
            {
                Exception = ex,
                Message = ex.Message,
                LogType = LogType.StopWaitForCardError
            });
            return false;
        }
        return true;
    }

    /// <summary>
    /// Returns false for invalid input or a timeout, and true when the sale ran to a response,
    /// successful or not. Communication failures are logged and rethrown; card data and errors are
    /// delivered through OnSwipe and OnReaderError.
    /// </summary>
    public async Task<bool> WaitForCard(int timeout, decimal amount = 0.00m, string referenceNumber = null,
        CheckCardMode mode = (CheckCardMode.ECommerceAndRetail | CheckCardMode.Edc | CheckCardMode.Contact),
      TransactionType transactionType = TransactionType.Sale)
    {
        try
        {
            // Zero and negative amounts are rejected before the terminal is touched.
            if (amount <= decimal.Zero)
            {
                OnLog?.Invoke(new LogInfo()
                {
                    Message = "Amount required",
                    LogType = LogType.Error
                });
                return false;
            }

            // Logged as general information rather than as an error, then the call returns false.
            if (string.IsNullOrEmpty(referenceNumber))
            {
                OnLog?.Invoke(new LogInfo()
                {
                    Message = "Reference number is required",
                    LogType = LogType.GeneralInformation
                });
                return false;
            }

            (CreditSaleResponse? creditSaleResponse, CreditResponse? creditResponse) result =
                (null, null);
            // Waited without a timeout or cancellation token, so a second caller blocks until the
            // running sale finishes; the finally below releases it on every path, including the
            // early return on timeout.
            await SemaphoreSlim.WaitAsync();
            try
            {
                if (_isInitialized)
                    result = await _client.ProcessCreditSale(amount, referenceNumber);
                else
                {
                    // Initializes lazily: a terminal never initialized, or reset after a
                    // communication failure, is initialized here before the sale, and the sale is
                    // skipped if no serial number comes back, leaving result empty.
                    var response = await _client.InitializeTerminal();
                    _isInitialized = !string.IsNullOrEmpty(response?.SerialNumber);
                    if (_isInitialized)
                    {
                        result = await _client.ProcessCreditSale(amount, referenceNumber);
                    }
                }
            }
            catch (TimeoutException)
            {
                OnTimeout?.Invoke();
                return false;
            }
            catch (CommunicationFailureException)
            {
                // Forces the next sale or Connect to reinitialize the terminal; the exception then
                // reaches the outer catch, which logs it and rethrows.
                _isInitialized = false;
                throw;
            }
            catch (Exception e)
            {
                // Other failures are logged and reported without rethrowing; result keeps its
                // (null, null) value when the failure came before the sale returned, so the check
                // below also raises a DataReadingError.
                OnLog?.Invoke(new LogInfo()
                {
                    Exception = e,
                    Message = e.Message
                });
                if (e is not TimeoutException)
                    OnReaderError?.Invoke(new ReaderError()
                    {
                        ErrorMessage = e is CommunicationFailureException ? "Failed to connect to PAX device" : "Unknown error",
                        ErrorType = ErrorType.CommunicationFailure
                    });
            }
            finally
            {
                SemaphoreSlim.Release();
            }

            var (creditSaleResponse, creditResponse) = result;

            // Covers both a null response and an unsuccessful one; for example a declined sale
            // with IsSuccessful false raises a DataReadingError carrying creditResponse's message,
            // and the method still returns true.
            if (creditSaleResponse is not { IsSuccessful: true })
            {
                OnReaderError?.Invoke(new ReaderError()
                {
                    ErrorMessage = creditResponse?.ResponseMessage ?? "Unknown error",
                    ErrorType = ErrorType.DataReadingError
                });
                return true;
            }

            // Card and entry types are mapped by name, ignoring case; a name with no matching enum
            // member yields the enum's default value. A null CardType string throws here, which
            // the outer catch logs and rethrows.
            var data = new EmvSwipeData()
            {
                CardHolderName = creditSaleResponse.CardHolder,
                ExpiryDate = creditSaleResponse.ExpiryDate,
                PanLastFour = creditSaleResponse.AccountNumberLastFour,
                CardType = Enum.TryParse(creditSaleResponse.CardType.ToLower(), true, out CardType ct) ? ct : default,
                GatewayTxnId = creditSaleResponse.GatewayTxnId,
                AuthCode = creditSaleResponse.AuthCode,
                AID = creditSaleResponse.AID,
                ApplicationLabel = creditSaleResponse.ApplicationLabel,
                TC = creditSaleResponse.TC,
                EntryType = Enum.TryParse(creditSaleResponse.EntryMode.ToString().ToLower(), true, out EntryType et) ? et : default,
                CardholderVerificationMethod = creditSaleResponse.CardholderVerificationMethod,
            };

            OnSwipe?.Invoke(data);

            return true;
        }
        catch (Exception ex)
        {
            // Logs every escaping exception as WaitForCardError, including communication failures
            // already handled above, and rethrows it unchanged.
            OnLog?.Invoke(new LogInfo
            {
                Exception = ex,
                Message = ex.Message,
                LogType = LogType.WaitForCardError
            });
            throw;
        }
    }

    public Action<SwipeData> OnSwipe { get; set; }

    /// <summary>
    /// Reuses the existing client only when CurrentConnection matches the requested address and
    /// port; otherwise it builds a new client and clears the initialized flag. Returns true at once
    /// if the terminal is already initialized, else initializes it and returns whether that
    /// produced a serial number.
    /// </summary>
    public async Task<bool> Connect(string ipAddress, int port)
    {
        if (_client == null || CurrentConnection?.IpAddress?.Equals(ipAddress) != true ||
            CurrentConnection?.Port != port)
        {
            _isInitialized = false;
            // CurrentConnection is only assigned in this callback handed to PAXClient, so until
            // the client invokes it every Connect call creates a fresh client.
            _client = new PAXClient(ipAddress, port, false, () =>
            {
                CurrentConnection = new NetworkConnection
                {
                    IpAddress = ipAddress,
                    Port = port
                };
                OnLog?.Invoke(new LogInfo
                {
                    LogType = LogType.SocketSuccessfullyConnected,
                    Message = $"Connected to {ipAddress} on port {port}"
                });
            });
        }

        if (_isInitialized)
            return true;

        try
        {
            var response = await _client.InitializeTerminal();
            _isInitialized = !string.IsNullOrEmpty(response?.SerialNumber);
            if (_isInitialized)
            {
                // Replaced on each successful initialization; name, state and types are fixed
                // values, and only Identifier comes from the terminal.
                CurrentDevice = new PAXDevice
                {
                    Name = "PAX Device",
                    State = DeviceState.DoneSuccessfully,
                    Identifier = response?.SerialNumber,
                    ConnectionType = ConnectionType.Socket,
                    DeviceType = DeviceType.CardReader
                };
            }
        }
        catch (Exception ex) when (ex is CommunicationFailureException or TimeoutException)
        {
            // Connection failures and timeouts reach callers twice, as a reader error and by
            // rethrowing; _isInitialized stays false because the assignment above never ran.
            OnReaderError?.Invoke(new ReaderError
            {
                ErrorMessage = ex is CommunicationFailureException ? "Failed to connect to PAX device" : "Unknown error",
                ErrorType = ErrorType.CommunicationFailure
            });
            throw;
        }
        catch (Exception ex)
        {
            // Any other failure is logged and turned into a false return rather than an exception.
            OnLog?.Invoke(new LogInfo
            {
                Exception = ex,
                LogType = LogType.ConnectingError,
                Message = ex.Message
            });
            _isInitialized = false;
        }

        return _isInitialized;
    }

    /// <summary>
    /// Reconnects to the last endpoint recorded by the client's connect callback; without one it
    /// returns false and attempts nothing.
    /// </summary>
    public Task<bool> Reconnect()
    {
        if (CurrentConnection != null)
            return Connect(CurrentConnection.IpAddress, CurrentConnection.Port);
        return Task.FromResult(false);
    }

    public INetworkConnection CurrentConnection { get; set; }

    /// <summary>
    /// Reads the detail report once without an index to learn TotalRecord, then fetches each record
    /// by index 0 through TotalRecord - 1, skipping null reports; for TotalRecord "3" that is three
    /// further calls. Communication failures become PaxConnectionException, while a non-numeric
    /// TotalRecord makes int.Parse throw.
    /// </summary>
    public async Task<IEnumerable<ITransaction>> GetTransactionHistory()
    {
        var transactions = new List<Transaction>();
        try
        {
            var report = await _client.GetDetailReport();
            if (report != null)
            {
                int recordCount = int.Parse(report.TotalRecord);
                for (int i = 0; i < recordCount; i++)
                {
                    report = await _client.GetDetailReport(i);
                    if (report != null)
                    {
                        var transaction = GetTransaction(report);
                        transactions.Add(transaction);
                    }
                }
            }
        }
        catch (CommunicationFailureException)
        {
            throw new PaxConnectionException();
        }
        return transactions;
    }

    /// <summary>
    /// Maps only the auth code, the reference number and, when AdditionalInformation holds an HRef
    /// entry, the gateway transaction id; missing sections leave those fields null.
    /// </summary>
    private static Transaction GetTransaction(DetailReportResponse response)
    {
        var transaction = new Transaction
        {
            AuthCode = response.HostInformation?.AuthCode,
            MerchantReferenceNumber = response.TraceInformation?.ReferenceNumber
        };
        if (response.AdditionalInformation?.ContainsKey("HRef") ?? false)
        {
            transaction.GatewayTxnId = response.AdditionalInformation["HRef"];
        }
        return transaction;
    }
}
