-- The client lists, adds and removes a room's owners with items in the muc#owner namespace (the
-- older form of the multi-user chat protocol), which prosody answers only in muc#admin: such a
-- query is handed on to the room as the muc#admin query it stands for.
local owner_ns, admin_ns = "http://jabber.org/protocol/muc#owner", "http://jabber.org/protocol/muc#admin";

for _, kind in ipairs({ "get", "set" }) do
	module:hook("iq-" .. kind .. "/bare/" .. owner_ns .. ":query", function(event)
		local query = event.stanza.tags[1];
		if not query:get_child("item") then return; end
		query.attr.xmlns = admin_ns;
		return module:fire_event("iq-" .. kind .. "/bare/" .. admin_ns .. ":query", event);
	end, 10);
end
