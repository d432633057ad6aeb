// Stands in for the app's fixed https:// hosts and quote feed: HTTP CONNECT proxy on 127.0.0.1 that terminates TLS.
'use strict';
const http = require('http'), tls = require('tls'), fs = require('fs'), path = require('path'), crypto = require('crypto');
const forge = require('node-forge');
const { Server } = require('socket.io');
const { handle, attachFeed } = require('./handlers');

const port = +(process.argv[2] || process.env.BACKEND_PORT || 0);
const runDir = path.resolve(process.env.BACKEND_RUN_DIR || path.join(__dirname, 'run'));
fs.mkdirSync(runDir, { recursive: true });
const caFile = path.join(runDir, 'ca.pem'), caKeyFile = path.join(runDir, 'ca-key.pem');

function newKey() {
  const k = crypto.generateKeyPairSync('rsa', { modulusLength: 2048,
    publicKeyEncoding: { type: 'spki', format: 'pem' }, privateKeyEncoding: { type: 'pkcs8', format: 'pem' } });
  return { pem: k.privateKey, priv: forge.pki.privateKeyFromPem(k.privateKey), pub: forge.pki.publicKeyFromPem(k.publicKey) };
}

function makeCert(cn, pub, signKey, issuer, days, ext) {
  const c = forge.pki.createCertificate();
  c.publicKey = pub;
  c.serialNumber = '01' + crypto.randomBytes(8).toString('hex');
  c.validity.notBefore = new Date(Date.now() - 86400e3);
  c.validity.notAfter = new Date(Date.now() + days * 86400e3);
  const subject = [{ name: 'commonName', value: cn }, { name: 'organizationName', value: 'Local backend stand-in' }];
  c.setSubject(subject);
  c.setIssuer(issuer ? issuer.subject.attributes : subject);
  c.setExtensions(ext);
  c.sign(signKey, forge.md.sha256.create());
  return c;
}

// The CA is kept in the run folder and reused while it is valid, so a trusted file stays the same across restarts.
let ca, caKey;
try {
  ca = forge.pki.certificateFromPem(fs.readFileSync(caFile, 'utf8'));
  caKey = forge.pki.privateKeyFromPem(fs.readFileSync(caKeyFile, 'utf8'));
  if (ca.validity.notAfter < new Date(Date.now() + 30 * 86400e3)) throw new Error('expiring');
} catch {
  const k = newKey();
  ca = makeCert('Local backend stand-in CA', k.pub, k.priv, null, 3650, [
    { name: 'basicConstraints', cA: true, critical: true },
    { name: 'keyUsage', keyCertSign: true, cRLSign: true, critical: true },
    { name: 'subjectKeyIdentifier' }]);
  caKey = k.priv;
  fs.writeFileSync(caKeyFile, k.pem, { mode: 0o600 });
  fs.writeFileSync(caFile, forge.pki.certificateToPem(ca));
}

// One key for every host certificate; one certificate per host, made on first use.
const leafKey = newKey(), contexts = new Map();
function contextFor(host) {
  if (!contexts.has(host)) {
    const cert = makeCert(host, leafKey.pub, caKey, ca, 397, [
      { name: 'basicConstraints', cA: false },
      { name: 'keyUsage', digitalSignature: true, keyEncipherment: true, critical: true },
      { name: 'extKeyUsage', serverAuth: true },
      { name: 'subjectAltName', altNames: [/^[\d.]+$/.test(host) ? { type: 7, ip: host } : { type: 2, value: host }] },
      { name: 'authorityKeyIdentifier', keyIdentifier: ca.generateSubjectKeyIdentifier().getBytes() }]);
    contexts.set(host, tls.createSecureContext({ key: leafKey.pem, cert: forge.pki.certificateToPem(cert) + forge.pki.certificateToPem(ca) }));
  }
  return contexts.get(host);
}

// Every request, through a tunnel or sent to the proxy with an absolute http:// URL, lands on this one server.
const server = http.createServer();
server.on('request', handle);
const io = new Server(server, { path: '/ws/tick', allowEIO3: true, cors: { origin: '*' } });
attachFeed(io);

server.on('connect', (req, sock, head) => {
  const host = req.url.replace(/:\d+$/, '').replace(/^\[|\]$/g, '');
  sock.on('error', () => {});
  sock.write('HTTP/1.1 200 Connection Established\r\n\r\n');
  if (head && head.length) sock.unshift(head);
  const t = new tls.TLSSocket(sock, { isServer: true, secureContext: contextFor(host), ALPNProtocols: ['http/1.1'] });
  t.on('error', () => sock.destroy());
  server.emit('connection', t);
});

server.listen(port, '127.0.0.1', () => {
  console.log(`PROXY http://127.0.0.1:${server.address().port} CA ${caFile}`);
});
for (const s of ['SIGINT', 'SIGTERM']) process.on(s, () => process.exit(0));
