using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// The data structure to hold a URL message from a web view.
/// </summary>
/// <remarks>
/// The method in web view can talk to Unity game via custom URLs. The URL handling events
/// are triggered in the same triggering wavelength as normal pages load finished events, 
/// but be intercepted and not actually executed in the normal web view callback (for example,
/// when it happens in iOS, the <code>shouldStartLoadWithRequest</code> delegate method will
/// prevent a real URL access to occur). To allow a web page to send a message to Unity target,
/// use following URL format:
/// <code>
/// uniWebViewTest:///?name=Michael&age=27&gender=man
/// </code>
/// 
/// The part before the first <c>://</c> is defined as <code>scheme</code>. In the
/// normal web page case, this value is usually "http" or "https". The rest part of URL,
/// started with a <c>/</c> will be treated as <code>path</code> part of the message.
/// The arguments of the URL (the part started after <c>?</c>), will be parsed to key-value 
/// pairs and be stored in <code>args</code> dictionary.
/// 
/// A <c>UniWebViewMessage</c> struct is used to hold the url infomation. 
/// <code>scheme</code>, <code>path</code> and key-value pairs are
/// split to different parts of the URL. You can check the URL sent from inline js or 
/// iframe with the same method as normally developed in a web app.
/// For example, you can check the URL scheme, path, or retrieve
/// the value of corresponding key by their names from the message. It is strongly recommended
/// you to take a look at the provided sample scene in package to fully understand how to
/// use messages from web to trigger events in Unity game.
/// 
/// You can register some URL schemes as allowed scheme via 
/// <see cref="UniWebView.AddUrlScheme"/>. If the URL started with matched scheme, you will
/// get an event sent back to Unity when the url is previously
/// loaded. A <see cref="UniWebViewMessage">message struct</see> will be attached to the
/// event to hold the URL infomation.
/// 
/// You can define proper <code>name</code> and <code>path</code> to separate your URLs
/// and control the web view behaviors based on the extracted message from parsed URLs. 
/// 
/// In a normal App/game, ignored this class would be beneficial. You can ignore the extracted
/// message from URL scheme. However, URL intercepting is an extremely useful way
/// to enable developer to make some more UniWebView-ish Apps for iOS/Android/WebPlayer. If 
/// you prefer complicated functionalities in native language, this channel may worth giving
/// it a shot.
/// </remarks>
public struct UniWebViewMessage {
	
	/// <summary>
	/// Chaining to this() starts every property as null. After a failed parse, scheme, path and
	/// args stay null and only rawMessage is set.
	/// </summary>
	public UniWebViewMessage(string rawMessage) :this() {
		this.rawMessage = rawMessage;

		// Only the first "://" separates the scheme, so links inside the path or arguments stay whole.
		string[] splited = rawMessage.Split(new string[] {"://"},2,StringSplitOptions.None);
		if (splited.Length >= 2) {
			scheme = splited[0];
			string str = string.Empty;
			for (int i=1;i<splited.Length;i++) {
				str += splited[i];
			}
			// Only the text between the first and second "?" is read as arguments; anything after
			// a second "?" is dropped.
			string[] afterScheme = str.Split("?"[0]);

			path = afterScheme[0].TrimEnd("/"[0]);

			args = new Dictionary<string, string>();
			if (afterScheme.Length > 1) {
				foreach (string pair in afterScheme[1].Split("&"[0])) {
					// A pair without "=" is skipped, "a=b=c" keeps only "b", and a repeated key
					// keeps its last value. Keys are used as written; only values are
					// URL-unescaped.
					string[] argPair = pair.Split("="[0]);
					if (argPair.Length > 1) {
						args[argPair[0]] = WWW.UnEscapeURL(argPair[1]);
					}
				}
			}
		} else {
			// A URL without "://" is only logged; the constructor still returns normally.
			Debug.LogError ("Bad url scheme. Can not be parsed to UniWebViewMessage: " + rawMessage);
		}
	}

    /// <summary>
    /// The original raw URL before extracting message content.
    /// </summary>
    public string rawMessage {get; private set;}
	/// <summary>
	/// The scheme part of the URL.
	/// </summary>
    public string scheme { get; private set; }
    /// <summary>
    /// The path part of the URL.
    /// </summary>
    /// <remarks>
    /// The path is the part in the URL just after the "://" and before the "?", with any
    /// trailing <c>/</c> removed. For example, the path of URL <c>uniWebViewTest:///ent/</c>
    /// is <c>/ent</c>.
    /// This is a flexible method to separate your URLs and make your native Unity methods being
    /// the target of all URLs with a naming convention.
    /// </remarks>
    public string path { get; private set; }
    /// <summary>
    /// The arguments part of the URL.
    /// </summary>
    /// <remarks>
    /// The arugments are key-value pairs that can be reach by their original API in URL. To separate
    /// arguments, simply use a single <c>&</c> in URL. For example <code>name=Michael&age=27&gender=man</code>
    /// will be parsed to a dictionary with three pair of key-value. The URL encoding will be used to encode
    /// arguments pair. If you prefer more complicated structure than a plain old-fashion K-V pairs, JSON
    /// format would be a good idea.
    /// </remarks>
    public Dictionary<string, string> args {get; private set;}
}
