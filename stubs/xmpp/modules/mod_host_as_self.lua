-- The client addresses its roster, private-storage and password-change queries to the server
-- itself; this answers them as the user's own (as its own server did).
for _, xmlns in ipairs({ "jabber:iq:roster", "jabber:iq:private", "jabber:iq:register" }) do
    module:hook("iq/host/" .. xmlns .. ":query", function(event)
        if not event.origin.username then return; end
        event.stanza.attr.to = nil;
        return module:fire_event("iq/self/" .. xmlns .. ":query", event);
    end);
end
