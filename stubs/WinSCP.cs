// Replaces the WinSCP .NET assembly (which drives winscp.exe, Windows only) for the transfers of
// FormSelFile: a working replacement that hands FTP and FTPS on to FluentFTP and SFTP on to SSH.NET.
// Open, PutFiles and GetFiles fail with a SessionRemoteException, as FormSelFile expects (a missing
// remote file or a refused upload is reported only through that exception); a failed download
// leaves no local file behind.
// SFTP needs SshHostKeyFingerprint (as WinSCP does); ScanFingerprint reads it from the server.
// SessionLogPath is kept but no session log is written.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FluentFTP;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace WinSCP
{
	public enum Protocol
	{
		Sftp = 0,
		Ftp = 2
	}

	public enum FtpSecure
	{
		None = 0,
		Implicit = 1,
		Explicit = 3
	}

	public sealed class SessionOptions
	{
		public Protocol Protocol { get; set; }
		public string HostName { get; set; }
		public int PortNumber { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public string SshHostKeyFingerprint { get; set; }
		public FtpSecure FtpSecure { get; set; }
	}

	public sealed class TransferOptions
	{
	}

	public class SessionRemoteException : Exception
	{
		public SessionRemoteException(string message, Exception inner = null) : base(message, inner)
		{
		}
	}

	public sealed class TransferOperationResult
	{
		public List<SessionRemoteException> Failures { get; } = new List<SessionRemoteException>();

		public bool IsSuccess => Failures.Count == 0;

		public void Check()
		{
			if (!IsSuccess) throw Failures[0];
		}
	}

	public sealed class Session : IDisposable
	{
		private FtpClient ftp;
		private SftpClient sftp;

		public string SessionLogPath { get; set; }

		private bool Opened => ftp != null || sftp != null;

		/// <summary>Reads the server's SSH host key; algorithm "MD5" or "SHA-256". Returns "type bits fingerprint".</summary>
		public string ScanFingerprint(SessionOptions options, string algorithm)
		{
			string fp = null;
			using (var c = new SftpClient(options.HostName, SftpPort(options), options.UserName ?? "", options.Password ?? ""))
			{
				c.HostKeyReceived += (s, e) =>
				{
					fp = e.HostKeyName + " " + e.KeyLength + " " + (algorithm == "MD5" ? e.FingerPrintMD5 : e.FingerPrintSHA256);
					e.CanTrust = false;
				};
				try
				{
					c.Connect();
				}
				catch (Exception ex)
				{
					if (fp == null) throw new SessionRemoteException(ex.Message, ex);
				}
			}
			return fp;
		}

		public void Open(SessionOptions options)
		{
			if (Opened) throw new InvalidOperationException("Session is already opened");
			try
			{
				if (options.Protocol == Protocol.Sftp)
				{
					if (string.IsNullOrEmpty(options.SshHostKeyFingerprint)) throw new ArgumentException("SessionOptions.SshHostKeyFingerprint has to be set");
					var c = new SftpClient(options.HostName, SftpPort(options), options.UserName ?? "", options.Password ?? "");
					c.HostKeyReceived += (s, e) => e.CanTrust = FingerprintPasst(options.SshHostKeyFingerprint, e);
					sftp = c;
					c.Connect();
				}
				else
				{
					var c = new FtpClient(options.HostName, options.UserName ?? "", options.Password ?? "", options.PortNumber);
					if (options.FtpSecure == FtpSecure.Explicit) c.Config.EncryptionMode = FtpEncryptionMode.Explicit;
					if (options.FtpSecure == FtpSecure.Implicit) c.Config.EncryptionMode = FtpEncryptionMode.Implicit;
					ftp = c;
					c.Connect();
				}
			}
			catch (Exception ex) when (!(ex is ArgumentException))
			{
				Close();
				throw new SessionRemoteException(ex.Message, ex);
			}
			catch
			{
				Close();
				throw;
			}
		}

		public TransferOperationResult PutFiles(string localPath, string remotePath, bool remove = false, TransferOptions options = null)
		{
			if (!Opened) throw new InvalidOperationException("Session is not opened");
			var result = new TransferOperationResult();
			if (remotePath.EndsWith("/")) remotePath += Path.GetFileName(localPath);
			try
			{
				if (!File.Exists(localPath)) throw new FileNotFoundException("File or folder '" + localPath + "' does not exist.", localPath);
				if (sftp != null)
				{
					using (FileStream fs = File.OpenRead(localPath)) sftp.UploadFile(fs, remotePath, true);
				}
				else if (ftp.UploadFile(localPath, remotePath, FtpRemoteExists.Overwrite) != FtpStatus.Success)
					throw new IOException("Upload of '" + localPath + "' failed.");
				if (remove) File.Delete(localPath);
			}
			catch (Exception ex)
			{
				throw new SessionRemoteException(ex.Message, ex);
			}
			return result;
		}

		public TransferOperationResult GetFiles(string remotePath, string localPath, bool remove = false, TransferOptions options = null)
		{
			if (!Opened) throw new InvalidOperationException("Session is not opened");
			var result = new TransferOperationResult();
			string name = remotePath.Substring(remotePath.LastIndexOf('/') + 1);
			if (localPath.EndsWith("\\") || localPath.EndsWith("/") || Directory.Exists(localPath)) localPath = Path.Combine(localPath, name);
			bool vorher = File.Exists(localPath);
			try
			{
				if (sftp != null)
				{
					using (FileStream fs = File.Create(localPath)) sftp.DownloadFile(remotePath, fs);
					if (remove) sftp.DeleteFile(remotePath);
				}
				else
				{
					if (ftp.DownloadFile(localPath, remotePath, FtpLocalExists.Overwrite) != FtpStatus.Success)
						throw new IOException("File '" + remotePath + "' could not be downloaded.");
					if (remove) ftp.DeleteFile(remotePath);
				}
			}
			catch (Exception ex)
			{
				if (!vorher && File.Exists(localPath)) File.Delete(localPath);
				throw new SessionRemoteException(ex.Message, ex);
			}
			return result;
		}

		public void Close()
		{
			if (ftp != null)
			{
				if (ftp.IsConnected) ftp.Disconnect();
				ftp.Dispose();
				ftp = null;
			}
			if (sftp != null)
			{
				if (sftp.IsConnected) sftp.Disconnect();
				sftp.Dispose();
				sftp = null;
			}
		}

		public void Dispose()
		{
			Close();
		}

		private static int SftpPort(SessionOptions o) => o.PortNumber != 0 ? o.PortNumber : 22;

		/// <summary>
		/// WinSCP form "ssh-rsa 2048 xx:xx:..." (MD5) or "ssh-ed25519 255 base64" (SHA-256), several
		/// separated by ';'; only the last word of each counts.
		/// </summary>
		private static bool FingerprintPasst(string erwartet, HostKeyEventArgs e)
		{
			foreach (string teil in erwartet.Split(';'))
			{
				string fp = teil.Trim().Split(' ').Last();
				if (fp.StartsWith("MD5:")) fp = fp.Substring(4);
				if (fp.StartsWith("SHA256:")) fp = fp.Substring(7);
				if (string.Equals(fp, e.FingerPrintMD5, StringComparison.OrdinalIgnoreCase) || fp.TrimEnd('=') == e.FingerPrintSHA256) return true;
			}
			return false;
		}
	}
}
