/*
 * Carries a card duel's traffic to the match server over HTTP POSTs rather than a socket.
 * ConfigureMatch sets the shared static server address, game id and optional scripted tutorial
 * mode, then Open calls SendReady. The reply to the ready request is parsed and starts a chain of
 * long-poll POSTs to /long, each of which, on success, parses its body and issues the next. Every
 * reply body is split on "$$$" into JSON messages that are deserialized and handed to the message
 * callback, while player actions go out as separate POSTs to /post. Close, or a failed poll or
 * ready request, sets a flag that makes the sending methods return without sending.
 */
using UnityEngine;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using BestHTTP;
using System.Collections;
using BestHTTP.WebSocket;
using DB;
using System.Text;

public class WebSocketController
{

    /// <summary>
    /// When true, no requests are made: each Send, SendReady or longPolling call instead replays
    /// the next stored tutorial message from tutoj.
    /// </summary>
    private static bool fake = false;
    private static List<Ctutorial_json> tutoj;
    /// <summary>
    /// Per-instance index into the static tutoj list, advanced by one for each replayed message.
    /// </summary>
    private int fakepos = 0;
    public static string WEBSOCKET_URI = "ws://203.0.113.10:8080";
    public static string gameid = string.Empty;

    /// <summary>
    /// Holds only the most recent request; every send method overwrites it.
    /// </summary>
    private HTTPRequest ws;

    /// <summary>
    /// Checked at the start of longPolling, Send and SendReady, so once set the poll chain stops at
    /// its next turn and no further requests are built.
    /// </summary>
    private bool longClose = false;

    public delegate void OnMessageReceivedCallback(DuelCardsReceive data);
    public delegate void OnMessageErrorCallback(string message);

    private OnMessageReceivedCallback messageCallback;
    private OnMessageErrorCallback errorCallback;


    public WebSocketController(OnMessageReceivedCallback _message_callback, OnMessageErrorCallback _error_callback)
    {

        messageCallback = _message_callback;
        errorCallback = _error_callback;
    }

    public void parseLongP(string data)
    {
        Debug.Log(data);

        // A body such as "{a}$$${b}" yields two messages; empty pieces between consecutive
        // separators are dropped.
        string[] lines = data.Split(new string[] { "$$$" }, StringSplitOptions.RemoveEmptyEntries);

        foreach (var l in lines)
        {
            Debug.Log("linea: " + l);
            if (!string.IsNullOrEmpty(l)) OnMessageReceived(null, l);
        }

    }

    /// <summary>
    /// reintentos is the number of retries left for this poll: the chain continues with 1 after a
    /// success, and a retry is issued with 0, so a poll gets at most one retry.
    /// </summary>
    public void longPolling(int reintentos)
    {

        if (this.longClose) return;

        if (fake)
        {
            IEnumerator ie2 = ExecuteAfterTime2(2f);
            GameMode_Base.Get().StartCoroutine(ie2);
            return;
        }

        Debug.Log("longPolling abierto...... " + WEBSOCKET_URI + "/long");

        ws = new HTTPRequest(new Uri(WEBSOCKET_URI + "/long"), HTTPMethods.Post, (req, resp) =>
        {

            // Only a missing response or a 502 is retried, after 3.5 s for a 502 and 1.2 s
            // otherwise. With no retries left, the code falls through to the error branch below.
            if ((resp == null || resp.StatusCode == 502))
            {
                if (reintentos > 0)
                {
                    if (resp != null && resp.StatusCode == 502)
                    {
                        Debug.Log("<color=red>longPolling status code 502......" + reintentos + "</color>");
                        IEnumerator ie = ExecuteAfterTime(3.5f);
                        GameMode_Base.Get().StartCoroutine(ie);
                    }
                    else
                    {
                        IEnumerator ie = ExecuteAfterTime(1.2f);
                        GameMode_Base.Get().StartCoroutine(ie);
                    }

                    return;
                }


            }

            // Any other non-200 status, or an exhausted retry, ends polling for good and reports
            // "error".
            if (resp == null || resp.StatusCode != 200)
            {
                if (resp != null) Debug.Log("Resp= [" + resp.StatusCode + "] " + resp.Message);

                else
                {

                    Debug.Log("error websocket");

                }
                this.longClose = true;

                errorCallback("error");

                return;
            }

            string content = resp.DataAsText;
            // A blank body carries no messages but still counts as a successful poll.
            if (content.Trim() != string.Empty) parseLongP(content);

            // Re-arms the poll with a fresh single retry, which keeps one request waiting on the
            // server.
            this.longPolling(1);

        });
        // The body is assembled by string concatenation, so userid, deviceid and gameid are
        // inserted without JSON escaping.
        ws.RawData = Encoding.UTF8.GetBytes("{\"userid\" : \"" + DAO.accounts.userAccount.userid + "\", \"deviceid\" : \"" + ServerController.getUniqueID() + "\", \"idPartida\" : \"" + gameid + "\"}");
        ws.Send();
    }



    /// <summary>
    /// Re-sends the same request object after the delay. Its Tag carries the retry count that the
    /// response handler reads.
    /// </summary>
    IEnumerator ExecuteAfterTimePost(HTTPRequest req, float time)
    {
        yield return new WaitForSeconds(time);
        Debug.Log("<color=orange>====>>>> SEND URL = " + req.Tag + ": " + req.Uri + "</color>");
        req.Send();
    }

    IEnumerator ExecuteAfterTime(float time)
    {
        yield return new WaitForSeconds(time);
        this.longPolling(0);
    }

    IEnumerator ExecuteAfterTime2(float time)
    {
        yield return new WaitForSeconds(0f);
        // Past the end of tutoj nothing is replayed and the scripted session simply stops
        // producing messages.
        if (fakepos >= 0 && fakepos < tutoj.Count)
        {
            string json = tutoj[fakepos].json;
            // Stored tutorial text has its escaped quotes turned back into plain quotes so it
            // parses as JSON.
            json = json.Replace("\\\"", "\"");

            Debug.Log("fake pos " + fakepos + "  " + json);

            parseLongP(json);
            fakepos++;
        }
      
    }

    public void Send(string data)
    {
        if (this.longClose) return;
        if (fake)
        {
            IEnumerator ie2 = ExecuteAfterTime2(2f);
            GameMode_Base.Get().StartCoroutine(ie2);
            return;
        }
        Debug.Log("Send ---> " + WEBSOCKET_URI + "/post");
        Debug.Log("Send ---> " + data);

        ws = new HTTPRequest(new Uri(WEBSOCKET_URI + "/post"), HTTPMethods.Post, (req, resp) =>
        {

            if ((resp == null || resp.StatusCode == 502))
            {
                int reint = (req.Tag == null ? 0 : (int)req.Tag);
                

                // Tag counts earlier retries: with Tag null, 0, 1 and 2 the delays are 0.8 s, 3.2
                // s and 7.2 s (new count squared times 0.8). After three retries Send drops the
                // failure silently.
                if (reint++ <= 2)
                {
                    Debug.Log("<color=red>REINTENTO POST ..." + reint + "</color>");
                    req.Tag = reint;
                    IEnumerator ie = ExecuteAfterTimePost(req, reint*reint*0.8f);
                    GameMode_Base.Get().StartCoroutine(ie);
                    return;
                }
            }
        });
        // data must be one or more comma-joined "key": value pairs without braces, since it is
        // spliced in after idPartida inside the same object.
        ws.RawData = Encoding.UTF8.GetBytes("{\"userid\" : \"" + DAO.accounts.userAccount.userid + "\", \"deviceid\" : \"" + ServerController.getUniqueID() + "\", \"idPartida\" : \"" + gameid + "\", " + data + "}");
        ws.Send();
    }

    /// <summary>
    /// Must run before Open, because it sets the static address, game id and fake state that every
    /// instance reads.
    /// </summary>
    public static void ConfigureMatch(string _adress, int _port, string _gameid, bool _fake, int tutorial)
	{

        fake = _fake;
        if (fake)
        {
            int notuto = DAO.tutorial.numtutorials();
            // A tutorial index at or beyond the stored count switches fake mode off, and the real
            // server is used instead.
            if (tutorial >= notuto)
            {
                fake = false;

            }
            else
            {
                tutoj = DAO.tutorial_json.fillBytutorial(tutorial);
            }
        }
		if (_port == 80)
		{
			WEBSOCKET_URI = "" + _adress + "" ;
		}
		else
		{
			WEBSOCKET_URI = "ws://" + _adress + ":" + _port.ToString();
		}
		gameid = _gameid;
	}

    public void Open()
    {
        // Clearing the flag lets a closed controller be reopened. In fake mode nothing is sent
        // until a send method replays the first scripted message.
        longClose = false;
        if (!fake) SendReady();
    }

    public void CancelSearch() {
        Send("\"acc\": \"CancelSearch\"");
    }

    public void SendChat(string msg) {
        Debug.Log("\"acc\": \"msg\", \"msg\": \"" + msg + "\"");
        // JsonConvert.ToString quotes and escapes the text so that quotes inside a chat message
        // keep the body valid. The log line above does not.
        Send("\"acc\": \"msg\", \"msg\": " + JsonConvert.ToString(msg));
    }

    public void SendBot(int dif)
    {
        Debug.Log("\"acc\": \"bot\", \"difficulty\": \"" + dif + "\"");
        // The difficulty goes out as a quoted string, not a JSON number.
        Send("\"acc\": \"bot\", \"difficulty\": \"" + dif + "\"");
    }

    public void SendKeep()
    {
        Debug.Log("\"acc\": \"keep\"");
        Send("\"acc\": \"keep\"");
    }

    public void Close() {

        Debug.Log("Close");

        // Only sets the flag. A request already in flight still completes, and its callback can
        // still deliver messages.
        this.longClose = true;
    }

    public void SendResign()
    {
        Send("\"acc\": \"resign\"");
    }

    public void SendReady() {
        
        if (this.longClose) return;

        if (fake)
        {
            // Reads tutoj[fakepos] directly, so this needs a loaded tutorial list with fakepos in
            // range.
            Debug.Log("fake sendready pos " + fakepos + "  " + tutoj[fakepos].json);
            IEnumerator ie2 = ExecuteAfterTime2(2f);
            GameMode_Base.Get().StartCoroutine(ie2);            
            return;

        }

        Debug.Log("abriendo el long " + WEBSOCKET_URI + "/long");

        ws = new HTTPRequest(new Uri(WEBSOCKET_URI + "/long"), HTTPMethods.Post, (req, resp) =>
        {
            if ((resp == null || resp.StatusCode == 502))
            {
                int reint = (req.Tag == null ? 0 : (int)req.Tag);

                if (reint++ <= 2)
                {
                    Debug.Log("<color=red>REINTENTO POST ..." + reint + "</color>");
                    req.Tag = reint;
                    IEnumerator ie = ExecuteAfterTimePost(req, reint*reint*0.8f);
                    GameMode_Base.Get().StartCoroutine(ie);

                    return;
                }

                // Reached once three retries have failed, and unlike Send, this reports the
                // failure to the error callback.
                this.longClose = true;
                errorCallback("error");
                return;
            }
            else
            {
                if (resp.StatusCode != 200)
                {
                    Debug.Log("Resp= [" + resp.StatusCode + "] " + resp.Message);
                    this.longClose = true;
                    errorCallback("error");
                    return;
                }


                Debug.Log("resp es:");
                Debug.Log(resp);
                Debug.Log(resp.DataAsText);

                // The first successful response to ready is parsed without checking its emptiness,
                // then long polling begins.
                this.parseLongP(resp.DataAsText);
                // Starts the long-poll chain only after the ready request has succeeded.
                this.longPolling(1);

               
            }

        });
        Debug.Log("{\"userid\" : \"" + DAO.accounts.userAccount.userid + "\", \"acc\" : \"ready\", \"deviceid\" : \"" + ServerController.getUniqueID() + "\", \"idPartida\" : \"" + gameid + "\"}");
        ws.RawData = Encoding.UTF8.GetBytes("{\"userid\" : \"" + DAO.accounts.userAccount.userid + "\", \"acc\" : \"ready\", \"deviceid\" : \"" + ServerController.getUniqueID() + "\", \"idPartida\" : \"" + gameid + "\"}");
        ws.Send();
    }

    public void EndTurn(int turn, List<CardGameController.playedcard> p, int automatic) {
        string jsonp = Newtonsoft.Json.JsonConvert.SerializeObject(p);

        Debug.Log("Enviamos finalizacion de turno:"+"{\"acc\": \"tira\",\"cartas_jugadas\": " + jsonp + " , \"num_turno\":" + turn + "}");

        // The played cards are serialized to a JSON array, and turn and automatic go out as
        // numbers.
        Send("\"acc\": \"tira\",\"cartas_jugadas\": " + jsonp + " , \"num_turno\":" + turn + " , \"automatic\":" + automatic);
    }

    public void WinMatch(int turn, List<CardGameController.playedcard> p)
    {
    }

    private void OnOpen(WebSocket ws)
    {
        
        Debug.Log("open ok");
        SendReady();
    }

    private void OnMessageReceived(WebSocket ws, string message)
    {

        Debug.Log("recived "+message);
        // With no message callback the message is logged and dropped without being deserialized.
        if (messageCallback != null) {
            Debug.Log("message callback no es null");
            DuelCardsReceive cardsReceived = JsonConvert.DeserializeObject<DuelCardsReceive>(message);
            messageCallback(cardsReceived);
        } else
        {
            Debug.Log("es nullo!!!!!!");
        }
    }

    private void OnClosed(WebSocket ws, UInt16 code, string message)
    {
        Debug.Log("closed " + message);
    }

    private void OnError(WebSocket ws, Exception ex)
    {
        if (ex != null)
        {
            if (errorCallback != null)
            {
                errorCallback(ex.Message);
            }
        }
        else
        {
            if (errorCallback != null) {
                errorCallback("error");
            }
        }
    }
}
