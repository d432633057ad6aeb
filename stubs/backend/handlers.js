// Answers of the stand-in hosts (routed by host and path) and the quote feed, computed from data/*.json and the request.
'use strict';
const fs = require('fs'), path = require('path');
const D = n => JSON.parse(fs.readFileSync(path.join(__dirname, 'data', n + '.json'), 'utf8'));
const news = D('news'), Q = D('quotes'), cal = D('calendar'), pat = D('patterns'), misc = D('misc');

const SITE = 'https://www.newsportal.example';
const now = () => Math.floor(Date.now() / 1000);
// Feed times are counted back from the start of the current hour, so `from` paging stays stable within an hour.
const anchor = () => Math.floor(now() / 3600) * 3600;
const lang = q => (q._lang === 'ru' ? 'ru' : 'en');
const tx = (o, l) => o[l] || o.en || o.ru;
const list = v => (v ? String(v).split(',').map(s => s.trim()).filter(Boolean) : []);
const ok = (result, extra) => ({ status: 'ok', result, ...extra });
const fail = (description, code = 404) => ({ $code: code, status: 'error', description });
const round = (x, d) => +x.toFixed(d);

// Paging shared by the feeds: newest first, `from` = only items not newer than it, then offset and limit.
function page(items, q, defLimit = 20) {
  const from = +q.from || 0, off = +q.offset || 0, lim = Math.min(+q.limit || defLimit, 200);
  return items.sort((a, b) => b.timestamp - a.timestamp).filter(x => !from || x.timestamp <= from).slice(off, off + lim);
}

// ---- news ----
const views = new Map(); // zenvodex_id -> views counted from read-time POSTs
const seen = id => views.get(String(id)) || 0;
const author = id => { const a = news.authors.find(x => x.id === id); return a ? { ...a } : false; };
const named = (arr, l) => arr.map(x => ({ id: x.id, name: tx(x, l) }));

function analytics(a, l) {
  const t = tx(a, l), type = news.types.find(x => x.id === a.type);
  return { id: a.id, article_id: a.id, zenvodex_id: 'z' + a.id, content_type: '7697', title: t.title, description: t.description,
    body: t.body, timestamp: anchor() - a.ago * 60, type: a.type, type_name: type ? tx(type, l) : '', author: author(a.author),
    tags: a.tags.map(id => ({ id, name: tx(news.tags.find(x => x.id === id), l) })), video: a.video || '',
    first_image: `${SITE}/images/analytics/${a.id}.jpg`, views: a.views + seen('z' + a.id) };
}
const photoBody = (p, l) => Array.from({ length: p.photos }, (_, i) => {
  const f = `${SITE}/images/photonews/${p.id}/${i + 1}`;
  return { description: `${tx(p, l).title} (${i + 1}/${p.photos})`, small: f + '_s.jpg', medium: f + '_m.jpg', big: f + '_b.jpg' };
});
const photo = (p, l) => ({ id: p.id, title: tx(p, l).title, description: tx(p, l).description, timestamp: anchor() - p.ago * 60,
  body: photoBody(p, l), tags: p.tags.map((name, i) => ({ id: i + 1, name })) });
const humor = (h, l) => ({ id: h.id, title: tx(h, l).title, description: tx(h, l).description, body: tx(h, l).body,
  image: `${SITE}/images/humor/source/${h.id}.jpg`, timestamp: anchor() - h.ago * 60 });
const russian = r => ({ id: r.id, article_id: r.id, title: r.ru.title, description: r.ru.description, body: r.ru.body, type: '',
  first_image: `${SITE}/images/analytics/r${r.id}.jpg`, timestamp: anchor() - r.ago * 60 });
const forex = (f, l) => ({ id: f.id, title: tx(f, l).title, body: tx(f, l).body, tag: f.tag, timestamp: anchor() - f.ago * 60 });
const crypto = (c, l) => ({ id: c.id, title: tx(c, l).title, description: tx(c, l).description, original_url: c.url,
  first_image: c.image, timestamp: anchor() - c.ago * 60 });
const forum = (p, l) => ({ id: p.id, title: tx(p, l).title, description: tx(p, l).description, body: tx(p, l).body, thanks: p.ago % 17,
  link: `${SITE}/forum/topic/${p.id}`, author: p.author, timestamp: anchor() - p.ago * 60 });
const tv = (v, l) => ({ id: v.id, title: tx(v, l).title, description: tx(v, l).description, timestamp: anchor() - v.ago * 60,
  first_image: `https://i.ytimg.com/vi/${v.id}/hqdefault.jpg` });

// The mixed feeds (top, last articles) in the TopNews shape, each item tagged with its content type.
function mixed(l) {
  const top = (x, ct, extra) => ({ id: x.id, article_id: x.id, zenvodex_id: 'z' + x.id, content_type: ct, title: x.title,
    description: x.description || '', timestamp: x.timestamp, type: '', type_name: '', author: false, video: '', views: seen('z' + x.id), ...extra });
  const out = news.analytics.map(a => analytics(a, l));
  for (const h of news.humor) { const x = humor(h, l); out.push(top(x, '15307', { body: x.body, first_image: x.image })); }
  for (const p of news.photo) { const x = photo(p, l); out.push(top(x, '12395', { body: x.body, first_image: x.body[0].medium })); }
  if (l === 'ru') for (const r of news.russian) { const x = russian(r); out.push(top(x, '9607', { body: x.body, first_image: x.first_image })); }
  return out;
}
const byCategory = (items, q) => { const c = list(q.category); return c.length ? items.filter(x => c.includes(x.content_type)) : items; };

// A tag is named by its id, or (from a quote's detail) by the instrument it is about.
function getAnalytics(q) {
  const l = lang(q), au = list(q.author), ty = list(q.type), tg = list(q.tag);
  let items = news.analytics.map(a => analytics(a, l)).filter(a => (!au.length || au.includes(a.author.id)) &&
    (!ty.length || ty.includes(a.type)) && (!tg.length || a.tags.some(t => tg.includes(t.id) || tg.map(key).includes(key(news.tags.find(x => x.id === t.id).en)))));
  const total = items.length;
  items = page(items, q);
  if (q.sorting === 'popularity') items.sort((a, b) => b.views - a.views);
  return ok(items, { total });
}

const byId = (make, src) => q => {
  const x = src().find(i => String(i.id) === String(q.id));
  return x ? ok([make(x, lang(q), q)]) : fail('Not found');
};

// ---- quotes: one deterministic price path per symbol, so ticks, bars, info and indicators agree ----
const key = s => String(s || '').replace(/^#/, '').toUpperCase();
const INS = new Map(Q.instruments.map((x, i) => [key(x.symbol), { ...x, position: i }]));
function instrument(sym) {
  const k = key(sym);
  if (INS.has(k)) return INS.get(k);
  const a = Q.currencies[k.slice(0, 3)], b = Q.currencies[k.slice(3)];
  return k.length === 6 && a && b ? { symbol: k, category: 'forex', description: `${k.slice(0, 3)} vs ${k.slice(3)}`, fixed: a === b } : null;
}
const base = i => i.price || Q.currencies[key(i.symbol).slice(0, 3)] / Q.currencies[key(i.symbol).slice(3)];
const digits = i => (base(i) < 20 ? 5 : base(i) < 1000 ? 3 : 2);
function hash(s) { let h = 2166136261; for (const c of s) { h ^= c.codePointAt(0); h = Math.imul(h, 16777619); } return h >>> 0; }
function rnd(seed, i) {
  let x = (seed ^ Math.imul(i | 0, 0x9e3779b1)) >>> 0;
  x = Math.imul(x ^ (x >>> 16), 0x85ebca6b) >>> 0; x = Math.imul(x ^ (x >>> 13), 0xc2b2ae35) >>> 0;
  return ((x ^ (x >>> 16)) >>> 0) / 2147483648 - 1;
}
const noise = (s, t, step) => { const k = Math.floor(t / step), f = t / step - k; return rnd(s, k) * (1 - f) + rnd(s, k + 1) * f; };
function price(i, t) {
  if (i.fixed) return 1;
  const s = hash(i.symbol), v = Q.volatility[i.category] || 0.03, P = 2 * Math.PI;
  const x = 0.5 * Math.sin(P * t / 2505600 + s % 7) + 0.3 * Math.sin(P * t / 285120 + s % 5) + 0.15 * Math.sin(P * t / 18360 + s % 3) +
    0.12 * noise(s, t, 900) + 0.05 * noise(s + 1, t, 60) + 0.02 * noise(s + 2, t, 5);
  return base(i) * Math.exp(v * x);
}
function range(i, t0, t1, n = 12) {
  let min = Infinity, max = -Infinity;
  for (let k = 0; k <= n; k++) { const p = price(i, t0 + (t1 - t0) * k / n); min = Math.min(min, p); max = Math.max(max, p); }
  return { min: round(min, digits(i)), max: round(max, digits(i)) };
}
function periodSec(p) {
  p = String(p || 'H1').toUpperCase(); let m;
  if ((m = /^M(\d+)$/.exec(p))) return +m[1] * 60;
  if ((m = /^H(\d+)$/.exec(p))) return +m[1] * 3600;
  if (/^(D1?|1D)$/.test(p)) return 86400;
  if (/^(W1?|1W)$/.test(p)) return 604800;
  if (/^(MN1?|1M)$/.test(p)) return 2592000;
  if ((m = /^(\d+)$/.exec(p))) return +m[1] * 60;
  return 0;
}
// Bars oldest first; with `to`, only bars that start before it (older history), else up to the current bar.
function bars(i, L, limit, to) {
  const shift = L === 604800 ? 345600 : 0, t = now(), end = to ? Math.min(to - 1, t) : t, d = digits(i);
  const last = Math.floor((end - shift) / L) * L + shift, out = [];
  for (let k = limit - 1; k >= 0; k--) {
    const t0 = last - k * L, t1 = Math.min(t0 + L, t), r = range(i, t0, t1, 10);
    out.push({ Date: t0, Open: round(price(i, t0), d), High: r.max, Low: r.min, Close: round(price(i, t1), d) });
  }
  return out;
}
function quote(i, t = now()) {
  const d = digits(i), bid = price(i, t), day = Math.floor(t / 86400) * 86400, chg = back => {
    const p = price(i, t - back); return { change: round(bid - p, d), change_percent: round(100 * (bid - p) / p, 2) };
  };
  const buy = Math.max(5, Math.min(95, Math.round(50 + 2000 * (bid / price(i, t - 259200) - 1))));
  const k = key(i.symbol);
  return { symbol: i.symbol, description: i.description, currency: i.currency || (i.category === 'forex' ? k.slice(3) : 'USD'),
    bid: round(bid, d), ask: round(bid * (i.category === 'forex' ? 1.00008 : 1.0005), d), last: round(bid, d),
    change: round(bid - price(i, t - 60), d), change24h: chg(86400).change, change24h_percent: chg(86400).change_percent,
    rate_open: { open: round(price(i, day), d) }, minmax: range(i, day, t), minmax_52w: range(i, t - 31449600, t, 52),
    rate_7d: chg(604800), rate_30d: chg(2592000), position: { buy, sell: 100 - buy } };
}
const pick = (o, f) => { const keys = list(f); if (!keys.length) return o; const r = { symbol: o.symbol }; for (const k of keys) if (k in o) r[k] = o[k]; return r; };
const quotesOf = (q, f) => list(q.q || q.pair).map(instrument).filter(Boolean).map(i => pick(quote(i), f));

function hloc(q) {
  const i = instrument(q.pair), L = periodSec(q.period);
  if (!i || !L) return fail('Unknown pair or period', 400);
  return ok([{ symbol: i.symbol, period: q.period || 'H1', ticks: bars(i, L, Math.min(+q.limit || 100, 2000), +q.to || 0) }]);
}

function indicators(q) {
  const i = instrument(q.symbol), L = periodSec(q.period);
  if (!i || !L) return fail('Unknown symbol or period', 400);
  const b = bars(i, L, 300), c = b.map(x => x.Close), n = c.length, last = c[n - 1], d = digits(i);
  const sma = (p, a = c) => a.slice(-p).reduce((s, x) => s + x, 0) / p;
  const ema = (p, a = c, k = 2 / (p + 1)) => a.reduce((e, x, j) => (j ? x * k + e * (1 - k) : x));
  const smma = p => c.reduce((e, x, j) => (j ? (e * (p - 1) + x) / p : x));
  const sig = v => (last > v ? 'buy' : last < v ? 'sell' : 'neutral');
  const ma = {}, maSig = {};
  for (const p of [5, 10, 20, 50, 100, 200])
    for (const [name, v] of [['SMA', sma(p)], ['EMA', ema(p)], ['SMMA', smma(p)]]) { ma[name + p] = round(v, d); maSig[name + p] = sig(v); }
  const diffs = c.slice(1).map((x, j) => x - c[j]), up = diffs.slice(-14).filter(x => x > 0).reduce((s, x) => s + x, 0),
    dn = -diffs.slice(-14).filter(x => x < 0).reduce((s, x) => s + x, 0), rsi = dn ? 100 - 100 / (1 + up / dn) : 100;
  const hh = Math.max(...b.slice(-14).map(x => x.High)), ll = Math.min(...b.slice(-14).map(x => x.Low));
  const k = hh > ll ? 100 * (last - ll) / (hh - ll) : 50, wr = k - 100;
  const macd = ema(12) - ema(26), macdLine = c.map((_, j) => ema(12, c.slice(0, j + 1)) - ema(26, c.slice(0, j + 1))).slice(-60);
  const tp = b.map(x => (x.High + x.Low + x.Close) / 3), tpm = sma(20, tp), md = tp.slice(-20).reduce((s, x) => s + Math.abs(x - tpm), 0) / 20;
  const cci = md ? (tp[n - 1] - tpm) / (0.015 * md) : 0, mom = 100 * last / c[n - 11];
  const atr = b.slice(-14).reduce((s, x, j, a) => s + Math.max(x.High - x.Low, Math.abs(x.High - (j ? a[j - 1].Close : x.Open)), Math.abs(x.Low - (j ? a[j - 1].Close : x.Open))), 0) / 14;
  const ind = { RSI: round(rsi, 2), STOCH: { k: round(k, 2), d: round(k * 0.9 + 5, 2) }, MACD: { macd: round(macd, d), signal: round(ema(9, macdLine), d) },
    CCI: round(cci, 2), WILLR: round(wr, 2), MOM: round(mom, 2), ATR: round(atr, d) };
  const indSig = { RSI: rsi > 70 ? 'sell' : rsi < 30 ? 'buy' : 'neutral', STOCH: k > 80 ? 'sell' : k < 20 ? 'buy' : 'neutral',
    MACD: ind.MACD.macd > ind.MACD.signal ? 'buy' : 'sell', CCI: cci > 100 ? 'buy' : cci < -100 ? 'sell' : 'neutral',
    WILLR: wr > -20 ? 'sell' : wr < -80 ? 'buy' : 'neutral', MOM: mom > 100 ? 'buy' : 'sell' };
  const count = s => ({ buy: Object.values(s).filter(x => x === 'buy').length, sell: Object.values(s).filter(x => x === 'sell').length });
  const cmd = s => ({ ...count(s), command: count(s).buy > count(s).sell ? 'buy' : count(s).buy < count(s).sell ? 'sell' : 'neutral' });
  const all = cmd({ ...maSig, ...indSig });
  const pb = b[n - 2], H = pb.High, Lo = pb.Low, C = pb.Close, R = H - Lo, P = (H + Lo + C) / 3, W = (H + Lo + 2 * C) / 4;
  const lv = o => Object.fromEntries(Object.entries(o).map(([x, v]) => [x, round(v, d)]));
  return ok({ symbol: i.symbol, period: q.period, moving_averages: ma, indicators: ind,
    signals: { MA: maSig, indicators: indSig, summary: { result: all.command, MA: cmd(maSig), indicators: cmd(indSig) } },
    pivot_points: {
      classic: lv({ r4: P + 3 * R, r3: H + 2 * (P - Lo), r2: P + R, r1: 2 * P - Lo, pivotPoints: P, s1: 2 * P - H, s2: P - R, s3: Lo - 2 * (H - P), s4: P - 3 * R }),
      fibonacci: lv({ r3: P + R, r2: P + 0.618 * R, r1: P + 0.382 * R, pivotPoints: P, s1: P - 0.382 * R, s2: P - 0.618 * R, s3: P - R }),
      camarilla: lv({ r4: C + R * 1.1 / 2, r3: C + R * 1.1 / 4, r2: C + R * 1.1 / 6, r1: C + R * 1.1 / 12, pivotPoints: P, s1: C - R * 1.1 / 12, s2: C - R * 1.1 / 6, s3: C - R * 1.1 / 4, s4: C - R * 1.1 / 2 }),
      woodie: lv({ r2: W + R, r1: 2 * W - Lo, pivotPoints: W, s1: 2 * W - H, s2: W - R }) } });
}

// Signals: every 4 hours a pair may get one, priced from its own path; a buy or sell stop depending on the last day's move.
function signals(l) {
  const out = [], slot = 14400, t = Math.floor(now() / slot) * slot;
  for (const i of Q.instruments.filter(x => x.category === 'forex' || x.category === 'crypto' || x.category === 'metals'))
    for (let k = 0; k < 900; k++) { // 150 days: deeper than the 290 rows the list pages to, even for one pair
      const ts = t - k * slot + 600, s = hash(i.symbol + ':' + ts);
      if (s % 3) continue;
      const d = digits(i), p = price(i, ts), up = p >= price(i, ts - 86400), step = p * (i.category === 'forex' ? 0.004 : 0.02);
      out.push({ id: String(s % 1000000), timestamp: ts, pair: i.symbol, pair_description: i.description, period: s % 2 ? 'H1' : 'H4',
        cmd_id: up ? 4 : 5, price: round(p, d), sl: round(up ? p - step : p + step, d), tp: round(up ? p + 2 * step : p - 2 * step, d),
        comment: l === 'ru' ? (up ? 'Продолжение роста' : 'Продолжение снижения') : (up ? 'Uptrend continuation' : 'Downtrend continuation') });
    }
  return out;
}

// ---- calendar and patterns ----
const country = (c, l) => ({ id: c.id, title: tx(c, l), currency: c.currency, code: c.code, flag: `${SITE}/images/flags/${c.code}.png` });
function calendar(q) {
  const l = lang(q), utc = Math.round((+q.utc || 0) * 3600), t = now(), day = Math.floor((t + utc) / 86400) * 86400 - utc;
  return cal.events.map(e => {
    const [h, m] = e.time.split(':').map(Number), ts = day + e.day * 86400 + h * 3600 + m * 60;
    const v = x => (x === '' ? '' : x.split(';').map(s => s.trim() + e.unit).join('; '));
    const actual = ts <= t && e.forecast ? round(parseFloat(e.forecast) + (hash(e.id + ':' + ts) % 5 - 2) / 10, 2).toString() : '';
    return { id: e.id, title: tx(e, l), timestamp: ts, body: `<p>${tx(e, l)}: ${tx(cal.countries.find(c => c.id === e.country), l)}</p>`,
      actual: v(actual), forecast: v(e.forecast), previous: v(e.previous), period: e.period, period_comparison: e.period_comparison,
      importance: e.importance, country: country(cal.countries.find(c => c.id === e.country), l) };
  });
}
function calendarPeriod(q) {
  const utc = Math.round((+q.utc || 0) * 3600), t = now(), day = Math.floor((t + utc) / 86400) * 86400 - utc;
  const week = day - ((Math.floor((t + utc) / 86400) + 3) % 7) * 86400; // Monday of this week
  const span = { yesterday: [day - 86400, day], today: [day, day + 86400], tomorrow: [day + 86400, day + 172800], soon: [t, t + 86400],
    current_week: [week, week + 604800], next_week: [week + 604800, week + 1209600] }[q.period];
  if (!span) return fail('Unknown period', 400);
  return ok(calendar(q).filter(e => e.timestamp >= span[0] && e.timestamp < span[1]).sort((a, b) => a.timestamp - b.timestamp));
}
function pattern(p, l) {
  const ins = pat.instruments.find(x => x.id === p.instrument), tf = pat.timeframes.find(x => x.id === p.timeframe),
    fig = pat.figures.find(x => x.id === p.figure), img = `https://www.obtefen.com/images/patterns/${p.id}.png`;
  return { id: p.id, title: tx(p, l), description: tx(p, l), note: `${tx(fig, l)}, ${tf.index}`, timestamp: anchor() - p.ago * 60,
    body: `<p>${tx(p, l)} (${ins.index}, ${tf.index}).</p>`, first_image: img, image_url: img, instrument: ins.index, timeframe: tf.index,
    figure: tx(fig, l), trend_direction: p.direction, trend_strength: p.strength };
}
// An instrument is named by its id, or (from a quote's detail) by its symbol.
function technical(q) {
  const st = list(q.trend_strength).map(Number), tf = list(q.timeframe), ins = list(q.instrument), fig = list(q.figure), dir = q.trend_direction;
  const items = pat.items.filter(p => (!st.length || st.includes(p.strength)) && (!tf.length || tf.includes(p.timeframe)) &&
    (!ins.length || ins.includes(p.instrument) || ins.map(key).includes(key(pat.instruments.find(x => x.id === p.instrument).index))) && (!fig.length || fig.includes(p.figure)) &&
    (!dir || dir === 'all' || (dir === '0') === (p.direction === 'Buy')));
  return ok(page(items.map(p => pattern(p, lang(q))), q));
}

// ---- posts: push registrations, read-time stats, account opening ----
const tokens = new Map(), euUsers = new Map();
let accounts = 0;
const mail = s => /^[^@\s]+@[^@\s]+\.[a-z]{2,}$/i.test(s || ''), phone = s => /^\+?\d{7,15}$/.test(String(s || '').replace(/[\s()-]/g, ''));
function pushUser(q, b) {
  if (!b.token) return fail('token required', 400);
  tokens.set(b.token, { lang: lang(q), params: '[]' });
  return ok({ token: b.token });
}
function pushRefresh(q, b) {
  if (!b.token || !b.new_token) return fail('token and new_token required', 400);
  tokens.set(b.new_token, tokens.get(b.token) || { lang: 'en', params: '[]' });
  tokens.delete(b.token);
  return ok({ token: b.new_token });
}
function pushSubscribe(q, b) {
  if (!tokens.has(b.token)) return { status: 'error', description: 'User not found' };
  let p;
  try { p = JSON.parse(b.params); } catch { return fail('params must be JSON', 400); }
  if (!Array.isArray(p) || p.some(x => !x || typeof x.content !== 'string')) return fail('params must be a list of {content, params}', 400);
  tokens.set(b.token, { lang: lang(q), params: b.params });
  return ok({ subscriptions: p.length, contents: [...new Set(p.map(x => x.content))] });
}
function stats(q, b, raw) {
  const f = new URLSearchParams(raw);
  let n = 0;
  try { for (const x of JSON.parse(f.get('data') || '[]')) { const id = String(x.id || '').replace(/^rapi=/, ''); if (id) { views.set(id, seen(id) + 1); n++; } } }
  catch { return fail('bad data', 400); }
  return ok({ counted: n });
}
function openAnonymous(q, b) {
  if (!b.Name || !b.Name.trim()) return { $code: 400, Message: 'The Name field is required.' };
  if (!mail(b.Email)) return { $code: 400, Message: 'The Email field is not a valid e-mail address.' };
  if (!phone(b.Phone)) return { $code: 400, Message: 'The Phone field is not a valid phone number.' };
  if (!b.Country) return { $code: 400, Message: 'The Country field is required.' };
  if (b.Country !== 'Russia' && !Object.values(misc.regions).some(r => r.name === b.Country)) return { $code: 400, Message: 'The Country field is not a known country.' };
  const n = ++accounts, h = hash(b.Email + ':' + n);
  return { Login: String(7000000 + (h % 1000000)), Password: 'Pw' + h.toString(36) + n, Server: /true/i.test(b.IsForNdb) ? 'Broker-Demo' : 'Broker-Real' };
}
function euRegister(q, b) {
  for (const f of ['firstName', 'lastName', 'language']) if (!b[f]) return fail(`Error: ${f} is required`, 400);
  if (!mail(b.email)) return fail('Error: invalid email', 400);
  if (!phone(b.phone)) return fail('Error: invalid phone', 400);
  const c = (() => { try { return JSON.parse(b.customFields || '{}'); } catch { return null; } })();
  if (!c) return fail('Error: customFields must be JSON', 400);
  const id = String(100000 + euUsers.size + 1);
  euUsers.set(id, { phone: b.phone, code: b.phone.slice(-4), sent: 1 }); // the "SMS" code is the last 4 digits of the phone
  return ok({ id, phone: b.phone, email: b.email });
}
function euVerify(q, b) {
  const u = euUsers.get(String(b.id));
  if (!u) return fail('error: unknown id', 400);
  if (b.code !== u.code) return fail('error: wrong code', 400);
  return ok({ id: b.id, url: `https://www.broker-europe.example/client/welcome?id=${b.id}` });
}
function euResend(q, b) {
  const u = euUsers.get(String(b.id));
  if (!u) return fail('error: unknown id', 400);
  u.sent++;
  return ok({ id: b.id, sent: u.sent });
}
function region() {
  const code = (process.env.BACKEND_REGION || misc.default_region).toLowerCase(), r = misc.regions[code] || misc.regions[misc.default_region];
  return ok({ code, name: r.name, continent_code: r.continent_code, ip: '127.0.0.1' });
}

// ---- routes: host -> path -> (query, form body, raw body) => answer ----
const newsApi = {
  'get-zenvodex-top': q => {
    const since = now() - (+q.period || 86400);
    return ok(byCategory(mixed(lang(q)), q).filter(x => x.timestamp >= since).sort((a, b) => b.views - a.views).slice(0, +q.limit || 30));
  },
  'get-last-articles': q => ok(page(byCategory(mixed(lang(q)), q), q, 30)),
  'get-analytics': getAnalytics,
  'get-analytics-filters-params': q => ok([named(news.types, lang(q)), named(news.tags, lang(q)), news.authors.map(a => ({ id: a.id, name: a.name }))]),
  'get-obtefen-domain': () => ok(`https://www.${misc.broker_domain}/`),
  'get-news-forex': q => ok(page(news.forex.map(f => forex(f, lang(q))), q)),
  'get-news-crypto-currency': q => ok(page(news.crypto.map(c => crypto(c, lang(q))), q)),
  'get-forum-popular-post': q => ok(page(news.forum.map(p => forum(p, lang(q))), q)),
  'get-news-photo': q => ok(page(news.photo.map(p => photo(p, lang(q))), q)),
  'get-humor': q => ok(page(news.humor.map(h => humor(h, lang(q))), q)),
  'get-russian-economy': q => ok(page(news.russian.map(russian), q)),
  'get-forex-tv-playlist': q => {
    const off = +(/^p(\d+)$/.exec(q.pageToken || '') || [0, 0])[1], lim = +q.limit || 20;
    const all = news.tv.map(v => tv(v, lang(q))).sort((a, b) => b.timestamp - a.timestamp);
    // The app reads an empty or missing token as a failed page, so past the end the token names an empty page.
    return ok(all.slice(off, off + lim), { nextPageToken: 'p' + Math.min(off + lim, all.length) });
  },
  'get-analytics-by-id': byId(analytics, () => news.analytics),
  'get-news-forex-by-id': byId(forex, () => news.forex),
  'get-humor-by-id': byId(humor, () => news.humor),
  'get-russian-economy-by-id': byId(russian, () => news.russian),
  'get-news-usdrub-by-id': byId(russian, () => news.russian),
  'get-news-photo-by-id': byId(photo, () => news.photo),
  'get-economic-calendar-by-id': q => { const e = calendar(q).find(x => String(x.id) === String(q.id)); return e ? ok([e]) : fail('Not found'); },
  'get-patterns-by-id': byId(pattern, () => pat.items),
  'get-signals-by-id': q => { const s = signals(lang(q)).find(x => x.id === String(q.id)); return s ? ok([s]) : fail('Not found'); },
  'get-interest-rates': q => ok(misc.rates.map(r => {
    const c = cal.countries.find(x => x.id === r.country), ts = anchor() - r.ago_days * 86400;
    return { country_name: tx(c, lang(q)), currency: c.currency, flag: `${SITE}/images/flags/${c.code}.png`, name: tx(r.name, lang(q)),
      current_exchange_rate: r.current, previous_exchange_rate: r.previous, change_rate: round(r.current - r.previous, 2),
      timestamp: ts, date: new Date(ts * 1000).toISOString().slice(0, 10) };
  })),
  'get-glossary': q => ok(misc.glossary[lang(q)].map(([name, desc]) => ({ name, desc }))),
  'get-forex-courses-list': q => ok(misc.courses.map(c => ({ id: c.id, title: tx(c, lang(q)).title, desc: tx(c, lang(q)).desc,
    count: tx(c, lang(q)).themes.length, icon: c.icon, url_video: '' }))),
  'get-forex-courses': q => {
    const c = misc.courses.find(x => x.id === +q.course);
    if (!c) return fail('Unknown course');
    return ok(tx(c, lang(q)).themes.map(t => ({ name: t.name,
      sections: t.sections.map(([title, desc, url_video]) => ({ title, desc, url_video })),
      test: t.test.map(([name, answers]) => ({ name, answers: answers.map(([a, right]) => ({ name: a, right: String(right) })) })) })));
  },
  'get-economic-calendar-countries': q => ok(cal.countries.map(c => country(c, lang(q)))),
  'get-economic-calendar': calendarPeriod,
  'get-technical-analysis': technical,
  'get-patterns-figures': () => pat.figures.map(f => ({ id: f.id, index: f.index, common_title: [{ id_lang: 'en', name: f.en }, { id_lang: 'ru', name: f.ru }] })),
  'get-patterns-timeframes': () => pat.timeframes,
  'get-patterns-instruments': () => pat.instruments.map(x => ({ ...x, title: x.index })),
  'get-signals-instruments': () => ok(Q.instruments.filter(x => x.category !== 'shares' && x.category !== 'indices').map(x => ({ name: x.symbol, description: x.description }))),
  'get-signals': q => {
    const pairs = list(q.pair).map(key);
    return ok(page(signals(lang(q)).filter(s => !pairs.length || pairs.includes(key(s.pair))), q, 50));
  },
  'get-trading-sessions': () => ok(misc.sessions),
  'get-promo-array': q => {
    const l = lang(q), eu = q.eu === '1' || (misc.regions[(process.env.BACKEND_REGION || misc.default_region).toLowerCase()] || {}).eu;
    return ok({ promo: misc.promo[l], ...(eu ? { message: misc.promo.eu_message[l], notification: misc.promo.eu_notification[l] } : {}) });
  },
  'show-my-region': region,
  'get-countries-list': q => ok(Object.fromEntries(Object.entries(misc.regions).map(([code, r]) => [code,
    { name: r.name, phone_code: r.phone_code, flag_circle: `${SITE}/images/flags/circle/${code}.png` }]))),
};
const pushApi = { 'push-messenger-user': pushUser, 'refresh-push-messenger': pushRefresh, 'push-messenger-subscribe': pushSubscribe };
const quoteInfo = { 'get-quotes-hloc': hloc, 'get-quotes-info': q => ok(quotesOf(q, q.cols)) };
const ticks = { 'api/quotesTick': q => quotesOf(q, q.f) };
const routes = {
  'api.newsportal.example': newsApi,
  'api.newsfeed.example': { ...pushApi,
    'get-partcode-user': () => ok({ valid: true, project: 'portal', partcode: misc.partcode }),
    'get-app-version': () => ok({ version: '1.0', link: { googleplay: misc.app_link } }) },
  'push.quotesapp.example': pushApi,
  'stats.portal.example': { '': stats },
  'www.google-analytics.com': { collect: () => ok({}) },
  'api.portal.example': { 'eu-user-register': euRegister, 'eu-user-verify': euVerify, 'eu-user-resend-sms': euResend },
  'client-api.accounts.example': { 'api/openaccount/anonymous': openAnonymous },
  'region.broker.example': { 'show-my-region': region, 'get-countries-list': newsApi['get-countries-list'] },
  'api.region-lookup.example': { 'show-my-region': region },
  'quotes.example': { ...quoteInfo, ...ticks },
  'data.quotes.example': quoteInfo,
  'api.quotes.example': quoteInfo,
  'history-service.example': quoteInfo,
  'quote-ticks.example': ticks,
  'ticker-service.example': ticks,
  'quotes-list.example': {
    'v2/get-quotes-list': () => ok(Q.instruments.map((x, i) => ({ symbol: x.symbol, description: x.description, category: x.category,
      section: x.category, 'сurrency': x.currency || (x.category === 'forex' ? x.symbol.slice(3) : 'USD'), position: i, isIndex: !!x.isIndex, group: { id: 1 } }))),
    'get-indicators': indicators },
};

function handle(req, res) {
  const u = new URL(req.url, 'https://' + (req.headers.host || 'localhost'));
  const host = u.hostname.toLowerCase(), p = u.pathname.replace(/^\/+|\/+$/g, ''), q = {};
  for (const [k, v] of u.searchParams) q[k] = v;
  const chunks = [];
  req.on('data', c => chunks.push(c));
  req.on('end', () => {
    const raw = Buffer.concat(chunks).toString('utf8'), body = Object.fromEntries(new URLSearchParams(raw));
    // Paths match without regard to case, as on the real hosts (the converter lowercases its whole URL).
    const r = routes[host] || {}, fn = r[p] || r[Object.keys(r).find(k => k.toLowerCase() === p.toLowerCase())];
    let out;
    try { out = fn ? fn(q, body, raw) : fail(`No handler for ${req.method} ${host}/${p}`); }
    catch (e) { out = fail('Something went wrong', 500); console.error(host, p, e); }
    const code = (out && out.$code) || 200;
    if (out && out.$code) delete out.$code;
    res.writeHead(code, { 'Content-Type': 'application/json; charset=utf-8', 'Cache-Control': 'no-cache' });
    res.end(JSON.stringify(out));
  });
}

// Quote feed: per connection, the subscribed symbols get a tick every BACKEND_TICK_MS (default 1000).
function attachFeed(io) {
  const every = +process.env.BACKEND_TICK_MS || 1000;
  io.on('connection', socket => {
    const subs = new Map();
    const args = d => { try { return typeof d === 'string' ? JSON.parse(d) : d || {}; } catch { return {}; } };
    const send = i => socket.emit('event:quote:tick', { tick: { ...quote(i), server: 'usa', time: Date.now() } });
    socket.on('tick:subscribe', d => {
      for (const s of [].concat(args(d).symbols || [])) { const i = instrument(s); if (i && !subs.has(key(s))) { subs.set(key(s), i); send(i); } }
    });
    socket.on('tick:unsubscribe', d => { for (const s of [].concat(args(d).symbols || [])) subs.delete(key(s)); });
    const timer = setInterval(() => subs.forEach(send), every);
    socket.on('disconnect', () => clearInterval(timer));
  });
}

module.exports = { handle, attachFeed };
