/*
 * Declares the callback signatures the HTTP layer uses around a request: before headers are sent,
 * before a redirect, on upload and download progress, per header, and on completion.
 */
using System;
using System.Collections.Generic;

namespace BestHTTP
{
	internal delegate void HTTPConnectionRecycledDelegate(ConnectionBase conn);

	public delegate void OnBeforeHeaderSendDelegate(HTTPRequest req);

	/// <summary>
	/// Unlike the other callbacks, this one returns a bool to its caller.
	/// </summary>
	public delegate bool OnBeforeRedirectionDelegate(HTTPRequest originalRequest, HTTPResponse response, Uri redirectUri);

	/// <summary>
	/// Download progress uses int counts, while upload progress uses long.
	/// </summary>
	public delegate void OnDownloadProgressDelegate(HTTPRequest originalRequest, int downloaded, int downloadLength);

	public delegate void OnHeaderEnumerationDelegate(string header, List<string> values);

	public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

	public delegate void OnUploadProgressDelegate(HTTPRequest originalRequest, long uploaded, long uploadLength);
}
