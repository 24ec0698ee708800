-- Stand-in for the product's server, which shows the agents of a company to one another: an
-- agent's presence (users <staff>_<company>_<platform>) also goes to the other agents of the same
-- company and platform online, and an agent coming online is sent theirs, without their being in
-- each other's rosters. The company's service account (<company>_<platform>) is sent its agents'
-- presence the same way (it lists them with their desks' addresses).
local st = require "util.stanza";

local function company(user)
    return user and user:match("^%d+_(%d+_%d+)$");
end

-- The sessions of the user's company's service account.
local function service(user)
    local bare = prosody.bare_sessions[(company(user) or "") .. "@" .. module.host];
    return bare and bare.sessions or {};
end

-- The sessions of the other agents of the user's company that are online.
local function colleagues(user)
    local mine, list = company(user), {};
    if not mine then return list; end
    for name, bare in pairs(prosody.bare_sessions) do
        if name:match("@" .. module.host:gsub("%p", "%%%0") .. "$") and name:match("^[^@]+") ~= user and company(name:match("^[^@]+")) == mine then
            for _, session in pairs(bare.sessions or {}) do
                if session.presence then table.insert(list, session); end
            end
        end
    end
    return list;
end

module:hook("pre-presence/bare", function(event)
    local origin, stanza = event.origin, event.stanza;
    if stanza.attr.to ~= nil or origin.type ~= "c2s" or not origin.username or (stanza.attr.type and stanza.attr.type ~= "unavailable") then return; end
    local initial = not origin.presence and stanza.attr.type == nil;
    for _, session in pairs(service(origin.username)) do
        local copy = st.clone(stanza);
        copy.attr.from, copy.attr.to = origin.full_jid, session.full_jid;
        session.send(copy);
    end
    for _, session in ipairs(colleagues(origin.username)) do
        local copy = st.clone(stanza);
        copy.attr.from, copy.attr.to = origin.full_jid, session.full_jid;
        session.send(copy);
        if initial then
            local theirs = st.clone(session.presence);
            theirs.attr.from, theirs.attr.to = session.full_jid, origin.full_jid;
            origin.send(theirs);
        end
    end
end, 10);

-- An agent going offline (its session ends): the others are told.
module:hook("resource-unbind", function(event)
    local session = event.session;
    if not session.presence or not session.username then return; end
    for _, other in pairs(service(session.username)) do
        other.send(st.presence({ type = "unavailable", from = session.full_jid, to = other.full_jid }));
    end
    for _, other in ipairs(colleagues(session.username)) do
        other.send(st.presence({ type = "unavailable", from = session.full_jid, to = other.full_jid }));
    end
end);
