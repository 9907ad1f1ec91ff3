// Stand-in for Burn, the WiX v3 engine (a Windows program) that hosts the bootstrapper application.
// It keeps the bundle's variables with Burn's answers, formats [Name] in strings, keeps the log and
// records the requests that the application makes; members that nothing calls throw.
namespace Burn
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

    public class BurnEngine : IBootstrapperEngine
    {
        public const int S_OK = 0;
        public const int E_NOTFOUND = unchecked((int)0x80070490);
        public const int E_MOREDATA = unchecked((int)0x800700EA);
        public const int DISP_E_TYPEMISMATCH = unchecked((int)0x80020005);

        public readonly Dictionary<string, string> Variables = new Dictionary<string, string>();
        public readonly List<string> LogMessages = new List<string>();
        public readonly List<LaunchAction> Plans = new List<LaunchAction>();
        public readonly List<int> Quits = new List<int>();
        public readonly List<string> LocalSources = new List<string>();
        public int Detects;
        public int Applies;

        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value;
            if (!this.Variables.TryGetValue(wzVariable, out value))
            {
                return E_NOTFOUND;
            }

            if (wzValue == IntPtr.Zero || pcchValue < value.Length + 1)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }

            Marshal.Copy((value + "\0").ToCharArray(), 0, wzValue, value.Length + 1);
            return S_OK;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            this.Variables[wzVariable] = Marshal.PtrToStringUni(wzValue);
        }

        public int GetVariableNumeric(string wzVariable, out long pllValue)
        {
            string value;
            pllValue = 0;
            if (!this.Variables.TryGetValue(wzVariable, out value))
            {
                return E_NOTFOUND;
            }

            return long.TryParse(value, out pllValue) ? S_OK : DISP_E_TYPEMISMATCH;
        }

        public void SetVariableNumeric(string wzVariable, long llValue)
        {
            this.Variables[wzVariable] = llValue.ToString();
        }

        /// <summary>
        /// Burn's built-in variables such as ProgramFilesFolder are not predefined here, so they
        /// format as empty unless first put into Variables.
        /// </summary>
        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut)
        {
            string formatted = Regex.Replace(wzIn, @"\[(\w+)\]", m =>
            {
                string value;
                return this.Variables.TryGetValue(m.Groups[1].Value, out value) ? value : string.Empty;
            });
            if (pcchOut < formatted.Length + 1)
            {
                pcchOut = formatted.Length + 1;
                return E_MOREDATA;
            }

            wzOut.Clear().Append(formatted);
            return S_OK;
        }

        /// <summary>
        /// The level is ignored and every message is kept, whereas Burn can leave out messages
        /// below its logging level.
        /// </summary>
        public void Log(LogLevel level, string wzMessage)
        {
            this.LogMessages.Add(wzMessage);
        }

        /// <summary>
        /// Detect, Plan and Apply only count or record the call; real Burn runs each phase and
        /// reports back through the application's callbacks such as OnDetectBegin, which this stub
        /// never raises.
        /// </summary>
        public void Detect(IntPtr hwndParent)
        {
            this.Detects++;
        }

        public void Plan(LaunchAction action)
        {
            this.Plans.Add(action);
        }

        public void Apply(IntPtr hwndParent)
        {
            this.Applies++;
        }

        /// <summary>
        /// Only records the exit code, whereas in Burn a Quit shuts the engine down with that code.
        /// </summary>
        public void Quit(int dwExitCode)
        {
            this.Quits.Add(dwExitCode);
        }

        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath)
        {
            this.LocalSources.Add(wzPackageOrContainerId + "/" + wzPayloadId + "=" + wzPath);
        }

        public void GetPackageCount(out int pcPackages) { throw new NotSupportedException(); }

        public int GetVariableVersion(string wzVariable, out long pqwValue) { throw new NotSupportedException(); }

        public void SetVariableVersion(string wzVariable, long qwValue) { throw new NotSupportedException(); }

        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotSupportedException(); }

        public void EvaluateCondition(string wzCondition, out bool pf) { throw new NotSupportedException(); }

        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { throw new NotSupportedException(); }

        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { throw new NotSupportedException(); }

        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { throw new NotSupportedException(); }

        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword) { throw new NotSupportedException(); }

        public void CloseSplashScreen() { throw new NotSupportedException(); }

        public int Elevate(IntPtr hwndParent) { throw new NotSupportedException(); }

        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { throw new NotSupportedException(); }
    }
}
