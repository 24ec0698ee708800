-- Stand-in for the IM gateways (transports) the client binds accounts on: a component
-- <type>.<host> (api, qq, fetion) whose "network" is made of the accounts bound on it. It answers
-- service discovery (with jabber:iq:registered once the asking user is bound) and in-band
-- registration (XEP-0077: bind with a network account and password, or remove); a network account
-- keeps the password it was first bound with. Between bound accounts it carries messages, presences
-- and subscriptions (contact "name@<type>.<host>", with @ in a name written \40) and answers a
-- contact's vCard with the nick given at binding. What it holds lives as long as the server runs.
local st = require "util.stanza";
local jid_split, jid_bare = require "util.jid".split, require "util.jid".bare;

local host = module.host;
local kind = host:match("^[^.]+");
local bound = {};      -- bare Jid of a user -> { username = ..., name = ... }
local owners = {};     -- network account -> bare Jid of the user it is bound to
local passwords = {};  -- network account -> its password

local function contact(name) return (name:gsub("@", "\\40")) .. "@" .. host; end
local function account(node) return node and (node:gsub("\\40", "@")) or nil; end

module:hook("iq-get/host/http://jabber.org/protocol/disco#info:query", function(event)
	local stanza = event.stanza;
	local reply = st.reply(stanza):query("http://jabber.org/protocol/disco#info")
		:tag("identity", { category = "gateway", type = kind, name = kind }):up()
		:tag("feature", { var = "jabber:iq:register" }):up();
	if bound[jid_bare(stanza.attr.from)] then reply:tag("feature", { var = "jabber:iq:registered" }):up(); end
	module:send(reply);
	return true;
end);

module:hook("iq/host/jabber:iq:register:query", function(event)
	local stanza = event.stanza;
	local user, query = jid_bare(stanza.attr.from), stanza.tags[1];
	local mine = bound[user];
	if stanza.attr.type == "get" then
		local reply = st.reply(stanza):query("jabber:iq:register"):tag("instructions"):text("Enter your " .. kind .. " account and password."):up();
		if mine then reply:tag("registered"):up(); end
		module:send(reply:tag("username"):text(mine and mine.username or ""):up():tag("password"):up());
		return true;
	end
	if query:get_child("remove") then
		if mine then owners[mine.username], bound[user] = nil, nil; end
		module:send(st.reply(stanza));
		module:send(st.presence({ from = host, to = user, type = "unavailable" }));
		return true;
	end
	local username, password = query:get_child_text("username"), query:get_child_text("password");
	if not username or username == "" or not password or password == "" then
		module:send(st.error_reply(stanza, "modify", "not-acceptable", "Account and password are needed"));
	elseif passwords[username] and passwords[username] ~= password then
		module:send(st.error_reply(stanza, "auth", "not-authorized", "Wrong password"));
	elseif owners[username] and owners[username] ~= user then
		module:send(st.error_reply(stanza, "cancel", "conflict", "The account is bound by another user"));
	else
		if mine then owners[mine.username] = nil; end
		passwords[username], owners[username] = password, user;
		bound[user] = { username = username, name = query:get_child_text("name") };
		module:send(st.reply(stanza));
		module:send(st.presence({ from = host, to = user }));
	end
	return true;
end);

-- The presence of the user's session of the highest priority (unavailable where he has none).
local function presence_of(user, from, to)
	local session = user and prosody.bare_sessions[user];
	local top = session and session.top_resources and session.top_resources[1];
	local pres = top and top.presence and st.clone(top.presence) or st.presence({ type = "unavailable" });
	pres.attr.from, pres.attr.to = from, to;
	return pres;
end

-- What a user sends to a contact goes to the user the contact's account is bound to, from the
-- sender's own account; a probe is answered with that user's presence, and so is an approval.
local function carry(event)
	local stanza = event.stanza;
	if stanza.attr.type == "error" then return true; end
	local node = jid_split(stanza.attr.to);
	local mine, owner = bound[jid_bare(stanza.attr.from)], owners[account(node)];
	if stanza.name == "presence" and stanza.attr.type == "probe" then
		module:send(presence_of(owner, stanza.attr.to, stanza.attr.from));
	elseif mine and owner then
		local out = st.clone(stanza);
		out.attr.from, out.attr.to = contact(mine.username), owner;
		module:send(out);
		if stanza.name == "presence" and stanza.attr.type == "subscribed" then
			module:send(presence_of(jid_bare(stanza.attr.from), out.attr.from, owner));
		end
	elseif stanza.name == "message" then
		module:send(st.error_reply(stanza, "cancel", "recipient-unavailable"));
	end
	return true;
end
for _, kind in ipairs({ "message/bare", "message/full", "presence/bare", "presence/full" }) do module:hook(kind, carry); end

module:hook("iq-get/bare/vcard-temp:vCard", function(event)
	local stanza = event.stanza;
	local owner = owners[account(jid_split(stanza.attr.to))];
	if not owner then module:send(st.error_reply(stanza, "cancel", "item-not-found")); return true; end
	local me = bound[owner];
	module:send(st.reply(stanza):tag("vCard", { xmlns = "vcard-temp" }):tag("NICKNAME"):text(me.name or me.username):up());
	return true;
end);
