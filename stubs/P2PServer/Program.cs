// Stand-in for the server's P2P broker, which is not part of this source: a WebSocket server on
// localhost that keeps each connected client's uid and uname (from the query), a connection id of
// its own making and the client's address, and answers GetShareHost6Client by matching two of them.
// Start: dotnet run --project stubs/P2PServer [port], 8181 by default.
using System.Collections.Concurrent;
using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

var port = args.Length > 0 ? args[0] : "8181";
var clients = new ConcurrentDictionary<string, Client>();
var nextId = 0;

var listener = new HttpListener();
listener.Prefixes.Add("http://localhost:" + port + "/");
listener.Start();
Console.WriteLine("P2P stand-in listening on ws://localhost:" + port + "/");

while (true)
{
    var context = await listener.GetContextAsync();
    if (context.Request.IsWebSocketRequest)
    {
        _ = Serve(context);
    }
    else
    {
        context.Response.StatusCode = 400;
        context.Response.Close();
    }
}

async Task Serve(HttpListenerContext context)
{
    var query = context.Request.QueryString;
    var socket = (await context.AcceptWebSocketAsync(null)).WebSocket;
    var client = new Client(query["uid"] ?? "", query["uname"] ?? "", "c" + Interlocked.Increment(ref nextId),
        context.Request.RemoteEndPoint.Address.ToString(), socket);
    clients[client.Uid] = client;
    Console.WriteLine("connected: " + client.Uid + " " + client.Id + " " + client.Address);
    try
    {
        var buffer = new byte[8192];
        while (socket.State == WebSocketState.Open)
        {
            var message = new MemoryStream();
            WebSocketReceiveResult result;
            do
            {
                result = await socket.ReceiveAsync(buffer, CancellationToken.None);
                message.Write(buffer, 0, result.Count);
            } while (!result.EndOfMessage);
            if (result.MessageType == WebSocketMessageType.Close) break;

            var request = JsonNode.Parse(message.ToArray());
            if ((string?)request?["Type"] != "GetShareHost6Client") continue;
            if (clients.TryGetValue((string?)request["uremote"] ?? "", out var remote))
            {
                await client.Send(Matched(client, remote));
                await remote.Send(Matched(remote, client));
            }
            else
            {
                await client.Send(new JsonObject { ["Type"] = "P2PConFailed" });
            }
        }
    }
    catch (WebSocketException)
    {
    }
    finally
    {
        clients.TryRemove(new KeyValuePair<string, Client>(client.Uid, client));
        Console.WriteLine("disconnected: " + client.Uid + " " + client.Id);
    }
}

// The match as the local client sees it: the other client is the remote one.
static JsonObject Matched(Client local, Client remote) => new JsonObject
{
    ["Type"] = "GetShareHost6Client",
    ["Msg"] = new JsonObject
    {
        ["ulocal"] = local.Uid,
        ["uremote"] = remote.Uid,
        ["ClientID1"] = local.Id,
        ["ClientID2"] = remote.Id,
        ["uname"] = remote.Uname,
        ["source"] = remote.Address,
    },
};

record Client(string Uid, string Uname, string Id, string Address, WebSocket Socket)
{
    private readonly SemaphoreSlim sending = new(1, 1);

    public async Task Send(JsonObject message)
    {
        await sending.WaitAsync();
        try
        {
            await Socket.SendAsync(Encoding.UTF8.GetBytes(message.ToJsonString()), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        finally
        {
            sending.Release();
        }
    }
}
