/*
 * Maps numeric error codes from the connection and socket layer to Error values that carry a
 * readable description. Through Evaluate, a caller decides whether an error can be tolerated.
 * GetError never sets Acceptable, so the returned error reads as not acceptable unless the caller
 * sets that flag. Error is a mutable struct whose equality compares code, description and flag
 * together, and its default instance is exposed as Error.Empty.
 */
using System;

namespace SELROZO.Anywhere.Common.Handler
{
    public class ClientErrorCodes
    {
        /// <summary>
        /// This method is virtual so a subclass can apply its own rule. The base version only
        /// echoes the flag on the Error it is given, which the caller may have set after GetError.
        /// </summary>
        public virtual bool Evaluate(Error error)
        {
            return error.Acceptable;
        }

        /// <summary>
        /// Builds a new Error on each call, so changing the returned copy affects nothing else.
        /// ErrorCode always echoes the input, even in the default branch. Case order does not
        /// matter because each label is a distinct constant.
        /// </summary>
        public Error GetError(int code)
        {
            switch (code)
            {
                // Codes 1105 to 1120 report connection-level errors: a dropped connection,
                // connecting twice, or acting before or during a connection.
                case 1120: return new Error() { ErrorDescription = "Connection dropped by remote host.", ErrorCode = code };
                // 1119 has the same text as 107, so Errors from these two codes have equal
                // descriptions but still compare unequal because their ErrorCode differs.
                case 1119: return new Error() { ErrorDescription = "You cannot change the LocalHost at this time. A connection is in progress.", ErrorCode = code };
                case 1117: return new Error() { ErrorDescription = "You need to connect first.", ErrorCode = code };
                case 1105: return new Error() { ErrorDescription = "Already connecting. If you want to reconnect, close the current connection first.", ErrorCode = code };

                // Codes 118 to 156 cover HTTP, URL, cookie, firewall and busy-method failures.
                case 156: return new Error() { ErrorDescription = "Invalid cookie index (out of range).", ErrorCode = code };
                case 155: return new Error() { ErrorDescription = "Range operation is not supported by server.", ErrorCode = code };
                case 153: return new Error() { ErrorDescription = "Specified URLScheme is invalid.", ErrorCode = code };
                case 152: return new Error() { ErrorDescription = "No server specified in URL", ErrorCode = code };
                case 151: return new Error() { ErrorDescription = "HTTP protocol error. The error message has the server response.", ErrorCode = code };
                case 143: return new Error() { ErrorDescription = "Busy executing current method.", ErrorCode = code };
                case 118: return new Error() { ErrorDescription = "Firewall Error. Error description contains detailed message.", ErrorCode = code };

                // Codes 301 to 434 cover interruption, file opening and text-encoding failures.
                case 434: return new Error() { ErrorDescription = "Unable to convert string to selected CodePage", ErrorCode = code };
                case 303: return new Error() { ErrorDescription = "Could not open file.", ErrorCode = code };
                case 302: return new Error() { ErrorDescription = "Can't open AttachedFile.", ErrorCode = code };
                // 301 reports an interrupted operation, as 10004 does in the socket range; the two
                // remain separate codes.
                case 301: return new Error() { ErrorDescription = "Interrupted.", ErrorCode = code };

                // The certificate and security codes 270 to 284 leave Acceptable false, so
                // Evaluate returns false for them as for every other code. A new security
                // code that sets Acceptable itself is tolerated by Evaluate.
                case 274: return new Error() { ErrorDescription = "Cannot find certificate chain.", ErrorCode = code };
                case 273: return new Error() { ErrorDescription = "Cannot acquire security credentials.", ErrorCode = code };
                case 272: return new Error() { ErrorDescription = "Cannot find specified certificate.", ErrorCode = code };
                case 271: return new Error() { ErrorDescription = "Cannot open certificate store.", ErrorCode = code };
                case 270: return new Error() { ErrorDescription = "Cannot load specified security library.", ErrorCode = code };
                case 275: return new Error() { ErrorDescription = "Cannot verify certificate chain.", ErrorCode = code };
                case 283: return new Error() { ErrorDescription = "Error encrypting data.", ErrorCode = code };
                case 280: return new Error() { ErrorDescription = "Error verifying certificate.", ErrorCode = code };
                case 281: return new Error() { ErrorDescription = "Could not find client certificate.", ErrorCode = code };
                case 282: return new Error() { ErrorDescription = "Could not find server certificate.", ErrorCode = code };
                case 276: return new Error() { ErrorDescription = "Error during handshake.", ErrorCode = code };
                case 284: return new Error() { ErrorDescription = "Error decrypting data.", ErrorCode = code };

                case 116: return new Error() { ErrorDescription = "RemotePort cannot be zero. Please specify a valid service port number.", ErrorCode = code };
                case 106: return new Error() { ErrorDescription = "You cannot change the LocalPort at this time. A connection is in progress.", ErrorCode = code };
                case 107: return new Error() { ErrorDescription = "You cannot change the LocalHost at this time. A connection is in progress.", ErrorCode = code };
                case 112: return new Error() { ErrorDescription = "You cannot change MaxLineLength at this time. A connection is in progress.", ErrorCode = code };
                case 117: return new Error() { ErrorDescription = "Cannot change UseConnection option while the component is Active.", ErrorCode = code };
                case 101: return new Error() { ErrorDescription = "You cannot change the RemoteHost (Server) at this time. A connection is in progress.", ErrorCode = code };
                case 100: return new Error() { ErrorDescription = "You cannot change the RemotePort at this time. A connection is in progress.", ErrorCode = code };
                case 102: return new Error() { ErrorDescription = "The RemoteHost address is invalid (0.0.0.0).", ErrorCode = code };
                case 104: return new Error() { ErrorDescription = "Already connected. If you want to reconnect, close the current connection first.", ErrorCode = code };
                // 135 and 10035 share the text "Operation would block."; Equals still tells them
                // apart by code.
                case 135: return new Error() { ErrorDescription = "Operation would block.", ErrorCode = code };
                // Codes 201 to 213 report a timeout or an action that the current state
                // (connected, listening) does not allow.
                case 201: return new Error() { ErrorDescription = "Timeout.", ErrorCode = code };
                case 211: return new Error() { ErrorDescription = "Action impossible in control's present state.", ErrorCode = code };
                case 212: return new Error() { ErrorDescription = "Action impossible while connected.", ErrorCode = code };
                case 213: return new Error() { ErrorDescription = "Action impossible while listening.", ErrorCode = code };

                // Codes 10004 to 10093 follow the Windows Sockets error numbers, as the Winsock
                // wording in their texts shows; for example, 10061 is a refused connection.
                case 10004: return new Error() { ErrorDescription = "Interrupted system call.", ErrorCode = code };
                case 10009: return new Error() { ErrorDescription = "Bad file number.", ErrorCode = code };
                case 10013: return new Error() { ErrorDescription = "Access denied.", ErrorCode = code };
                case 10014: return new Error() { ErrorDescription = "Bad address.", ErrorCode = code };
                case 10022: return new Error() { ErrorDescription = "Invalid argument.", ErrorCode = code };
                case 10024: return new Error() { ErrorDescription = "Too many open files.", ErrorCode = code };
                case 10035: return new Error() { ErrorDescription = "Operation would block.", ErrorCode = code };
                case 10036: return new Error() { ErrorDescription = "Operation now in progress.", ErrorCode = code };
                case 10037: return new Error() { ErrorDescription = "Operation already in progress.", ErrorCode = code };
                case 10038: return new Error() { ErrorDescription = "Socket operation on non-socket.", ErrorCode = code };
                case 10039: return new Error() { ErrorDescription = "Destination address required.", ErrorCode = code };
                case 10040: return new Error() { ErrorDescription = "Message too long.", ErrorCode = code };
                case 10041: return new Error() { ErrorDescription = "Protocol wrong type for socket.", ErrorCode = code };
                case 10042: return new Error() { ErrorDescription = "Bad protocol option.", ErrorCode = code };
                case 10043: return new Error() { ErrorDescription = "Protocol not supported.", ErrorCode = code };
                case 10044: return new Error() { ErrorDescription = "Socket type not supported.", ErrorCode = code };
                case 10045: return new Error() { ErrorDescription = "Operation not supported on socket.", ErrorCode = code };
                case 10046: return new Error() { ErrorDescription = "Protocol family not supported.", ErrorCode = code };
                case 10047: return new Error() { ErrorDescription = "Address family not supported by protocol family.", ErrorCode = code };
                case 10048: return new Error() { ErrorDescription = "Address already in use.", ErrorCode = code };
                case 10049: return new Error() { ErrorDescription = "Can't assign requested address.", ErrorCode = code };
                case 10050: return new Error() { ErrorDescription = "Network is down.", ErrorCode = code };
                case 10051: return new Error() { ErrorDescription = "Network is unreachable.", ErrorCode = code };
                case 10052: return new Error() { ErrorDescription = "Net dropped connection or reset.", ErrorCode = code };
                case 10053: return new Error() { ErrorDescription = "Software caused connection abort.", ErrorCode = code };
                case 10054: return new Error() { ErrorDescription = "Connection reset by peer.", ErrorCode = code };
                case 10055: return new Error() { ErrorDescription = "No buffer space available.", ErrorCode = code };
                case 10056: return new Error() { ErrorDescription = "Socket is already connected.", ErrorCode = code };
                case 10057: return new Error() { ErrorDescription = "Socket is not connected.", ErrorCode = code };
                case 10058: return new Error() { ErrorDescription = "Can't send after socket shutdown.", ErrorCode = code };
                case 10059: return new Error() { ErrorDescription = "Too many references, can't splice.", ErrorCode = code };
                // 10060 and 201 both report a timeout, but they stay distinct Errors because their
                // codes differ.
                case 10060: return new Error() { ErrorDescription = "Connection timed out.", ErrorCode = code };
                case 10061: return new Error() { ErrorDescription = "Connection refused.", ErrorCode = code };
                case 10062: return new Error() { ErrorDescription = "Too many levels of symbolic links.", ErrorCode = code };
                case 10063: return new Error() { ErrorDescription = "File name too long.", ErrorCode = code };
                case 10064: return new Error() { ErrorDescription = "Host is down.", ErrorCode = code };
                case 10065: return new Error() { ErrorDescription = "No route to host.", ErrorCode = code };
                case 10066: return new Error() { ErrorDescription = "Directory not empty", ErrorCode = code };
                case 10067: return new Error() { ErrorDescription = "Too many processes.", ErrorCode = code };
                case 10068: return new Error() { ErrorDescription = "Too many users.", ErrorCode = code };
                case 10069: return new Error() { ErrorDescription = "Disc Quota Exceeded.", ErrorCode = code };
                case 10070: return new Error() { ErrorDescription = "Stale NFS file handle.", ErrorCode = code };
                case 10071: return new Error() { ErrorDescription = "Too many levels of remote in path.", ErrorCode = code };
                // 10091 to 10093 concern the availability and version of the socket library itself
                // rather than a single connection.
                case 10091: return new Error() { ErrorDescription = "Network subsystem is unavailable.", ErrorCode = code };
                case 10092: return new Error() { ErrorDescription = "WINSOCK DLL Version out of range.", ErrorCode = code };
                case 10093: return new Error() { ErrorDescription = "Winsock not loaded yet.", ErrorCode = code };
                // Codes 11001 to 11004 report host-name lookup failures.
                case 11001: return new Error() { ErrorDescription = "Host not found.", ErrorCode = code };
                case 11002: return new Error() { ErrorDescription = "Non-authoritative 'Host not found' (try again or check DNS setup).", ErrorCode = code };
                case 11003: return new Error() { ErrorDescription = "Non-recoverable errors: FORMERR, REFUSED, NOTIMP.", ErrorCode = code };
                case 11004: return new Error() { ErrorDescription = "Valid name, no data record (check DNS setup).", ErrorCode = code };
                // Any other code, including 0 and negative numbers, lands here. GetError(0) gives
                // code 0 with "Unknown error.", which differs from Error.Empty because Empty's
                // description is null.
                default: return new Error() { ErrorDescription = "Unknown error.", ErrorCode = code };
            }
        }
    }

    /// <summary>
    /// A value type with settable properties: assigning or passing it copies it, so setting
    /// Acceptable on one copy leaves the others unchanged.
    /// </summary>
    public struct Error : IEquatable<Error>
    {
        public int ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
        public bool Acceptable { get; set; }

        public override bool Equals(object obj)
        {
            // Null and boxed objects of other types compare unequal; a boxed Error is unboxed and
            // compared by value.
            return obj is Error other && Equals(other);
        }

        public bool Equals(Error error)
        {
            // All three members must match. Descriptions compare by string content, so two Errors
            // built separately from the same code compare equal.
            return ErrorCode == error.ErrorCode && ErrorDescription == error.ErrorDescription && Acceptable == error.Acceptable;
        }

        /// <summary>
        /// Both operators forward to Equals(Error), so == and != use the same three-member
        /// comparison.
        /// </summary>
        public static bool operator ==(Error a, Error b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Error a, Error b)
        {
            return !a.Equals(b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// This field is never assigned, so it holds the default value: ErrorCode 0, a null
        /// description and Acceptable false.
        /// </summary>
        public static readonly Error Empty;
    }
}
