-- The client sends some requests as an IQ that carries them in attributes and has no child element
-- (the phone manager's PM_* requests, FaqIqType requests to other agents), or in several child
-- elements (a file transfer's cancel to the colleague: the file's name, id and kind). The product's own
-- server passed such an IQ on; prosody's router refuses it before any module sees it, so this
-- hands it to the connected resource it is addressed to, or for a bare Jid to that user's resource of
-- the highest priority (the newest of those) (or answers service-unavailable).
local filters = require "util.filters";
local st = require "util.stanza";
local jid_prep = require "util.jid".prep;
local full_sessions = prosody.full_sessions;
local bare_sessions = prosody.bare_sessions;

local function pass_on(stanza, session)
    if st.is_stanza(stanza) and stanza.name == "iq" and not stanza.attr.xmlns and #stanza.tags ~= 1
        and (stanza.attr.type == "get" or stanza.attr.type == "set") and session.full_jid then
        stanza.attr.from = session.full_jid;
        local to = jid_prep(stanza.attr.to or "") or "";
        local target = full_sessions[to];
        -- To a bare Jid (an agent picked from the roster): the user's resource of the highest priority,
        -- the newest of those.
        if not target and bare_sessions[to] then
            for _, s in pairs(bare_sessions[to].sessions) do
                local p, q = s.priority or 0, target and (target.priority or 0);
                if not target or p > q or (p == q and (s.conntime or 0) > (target.conntime or 0)) then target = s; end
            end
        end
        if not (target and target.send(stanza)) then
            session.send(st.error_reply(stanza, "cancel", "service-unavailable"));
        end
        return nil;
    end
    return stanza;
end

local function add(session) filters.add_filter(session, "stanzas/in", pass_on); end
filters.add_filter_hook(add);
function module.unload() filters.remove_filter_hook(add); end
