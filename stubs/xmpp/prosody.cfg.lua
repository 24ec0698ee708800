-- The local XMPP server for the client's runs and tests (prosody), on 127.0.0.1 only.
-- stubs/start runs it with its data under $AGENT_STUBS_RUN (default /tmp/agent-stubs).
local run = os.getenv("AGENT_STUBS_RUN") or "/tmp/agent-stubs"
plugin_paths = { (os.getenv("AGENT_STUBS") or ".") .. "/xmpp/modules" }

run_as_root = true
pidfile = run .. "/prosody.pid"
data_path = run .. "/prosody"
log = { info = run .. "/prosody.log"; error = run .. "/prosody.err" }

interfaces = { "127.0.0.1" }
-- Read up to 64 KB at a time, so that a large stanza (a phone manager's call list) is read whole:
-- Debian's expat defers an element read in parts until much more data has come.
network_default_read_size = 65536
c2s_ports = { 5222 }
s2s_ports = { }
component_ports = { }
http_ports = { 5280 }
http_interfaces = { "127.0.0.1" }
http_default_host = "localhost"
https_ports = { }
proxy65_ports = { 7777 }
certificates = "/etc/prosody/certs"

-- The client logs in with SASL PLAIN and no TLS.
authentication = "internal_plain"
c2s_require_encryption = false
allow_unencrypted_plain_auth = true
allow_registration = false

modules_enabled = {
    "roster"; "saslauth"; "disco"; "private"; "vcard"; "register"; "ping"; "time"; "version";
    "offline"; "posix"; "host_as_self"; "attribute_iq"; "presence_status"; "company_presence";
}
modules_disabled = { "s2s"; "tls" }

VirtualHost "localhost"

-- Customers who are not the company's staff: the client reads their details from their vCard.
VirtualHost "visitor.localhost"

Component "conference.localhost" "muc"
    restrict_room_creation = false
    muc_room_default_public = true
    muc_room_default_public_jids = true
    modules_enabled = { "muc_owner_items" }
Component "siteroom.localhost" "muc"
    restrict_room_creation = false
    muc_room_default_public = true
    muc_room_default_public_jids = true
    modules_enabled = { "muc_owner_items" }
Component "proxy.localhost" "proxy65"
    proxy65_address = "127.0.0.1"
    proxy65_acl = { "localhost" }
-- The IM gateways (stubs/xmpp/modules/mod_im_gateway.lua).
Component "api.localhost" "im_gateway"
Component "qq.localhost" "im_gateway"
Component "fetion.localhost" "im_gateway"
