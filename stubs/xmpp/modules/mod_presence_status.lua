-- Stand-in for the XMPP server's presence plugin that the client asks whether a contact is online
-- (/plugins/presence/status?type=xml&jid=<bare jid>, on its manage port, the web host, which hands
-- the request on to here): answers the contact's current presence, or an unavailable one.
local http = require "util.http";
local st = require "util.stanza";

module:depends("http");

local function status(event)
    local jid = (http.formdecode(event.request.url.query or "") or {}).jid or "";
    local user = prosody.bare_sessions[jid:lower()];
    for _, session in pairs(user and user.sessions or {}) do
        if session.presence then return tostring(session.presence); end
    end
    return tostring(st.presence({ type = "unavailable", from = jid }));
end

module:provides("http", {
    default_path = "/plugins/presence";
    route = { ["GET /status"] = status; ["POST /status"] = status; };
});
