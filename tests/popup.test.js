// End-to-end tests of the controls in their host: the example site and tests/site/, served by
// test.sh, driven in Debian's Chromium.
const { test, before, after } = require('node:test');
const assert = require('node:assert');
const { chromium } = require('playwright-core');

const base = process.env.BASE_URL || 'http://127.0.0.1:8080';
let browser;

before(async () => {
    browser = await chromium.launch({
        executablePath: '/usr/bin/chromium',
        args: ['--no-sandbox', '--disable-gpu', '--no-first-run', '--disable-background-networking',
            '--disable-component-update', '--disable-sync']
    });
});
after(() => browser.close());

// Opens a page and records its script errors; done() asserts there were none.
async function open(path) {
    const page = await browser.newPage({ viewport: { width: 1400, height: 1000 } });
    const errors = [];
    page.on('pageerror', e => errors.push(e.message));
    await page.goto(base + path);
    page.done = async () => { assert.deepStrictEqual(errors, []); await page.close(); };
    return page;
}

const box = (page, selector) => page.locator(selector).boundingBox();

async function drag(page, selector, dx, dy) {
    const b = await box(page, selector);
    await page.mouse.move(b.x + b.width / 2, b.y + b.height / 2);
    await page.mouse.down();
    await page.mouse.move(b.x + b.width / 2 + dx, b.y + b.height / 2 + dy, { steps: 4 });
    await page.mouse.up();
}

// Shows a message box through one of the example's buttons and returns its container's selector.
async function showMessage(page, button) {
    await Promise.all([page.waitForNavigation(), page.click(button)]);
    const id = await page.locator('.popupContainer:not(#popup_PopupContainer)').getAttribute('id');
    return '#' + id;
}

async function assertCentered(page, selector) {
    const b = await box(page, selector);
    assert.ok(Math.abs(b.x - (1400 - b.width) / 2) <= 1 && Math.abs(b.y - (1000 - b.height) / 2) <= 1);
    return b;
}

test('PopupPanel renders from markup with its header, template, footer buttons and visibility', async () => {
    const page = await open('/Default.aspx');
    assert.deepStrictEqual(await box(page, '#popup_PopupContainer'), { x: 40, y: 80, width: 360, height: 200 });
    assert.strictEqual(await page.textContent('#popup_Title'), 'Example popup');
    assert.ok(await page.locator('#popup_Title img[title=Close]').isVisible());
    assert.ok(await page.locator('#popup_PopupBody #popup_PopupBody_txtName').isVisible());
    assert.deepStrictEqual(await page.locator('#popup_PopupFooter input').evaluateAll(bs => bs.map(b => b.value)),
        ['Save', 'Discard', 'Apply']);
    await page.done();

    const options = await open('/Options.aspx');
    assert.strictEqual(await options.locator('#hidden_PopupContainer').isVisible(), false);
    assert.deepStrictEqual(await options.locator('#hidden_PopupFooter input').evaluateAll(bs => bs.map(b => b.id)),
        ['hidden_btnTwo']);
    assert.strictEqual(await options.locator('#bare_PopupHeader, #bare_PopupFooter').count(), 0);
    assert.strictEqual((await options.textContent('#bare_PopupBody')).trim(), 'Body without header');
    assert.strictEqual(await options.textContent('#loaded'), 'Load raised');
    await options.done();
});

test('footer buttons post back to their server events, which read the template', async () => {
    const page = await open('/Default.aspx');
    for (const button of ['btnOne', 'btnTwo', 'btnThree']) {
        await page.fill('#popup_PopupBody_txtName', 'Ann ' + button);
        await Promise.all([page.waitForNavigation(), page.click('#popup_' + button)]);
        assert.strictEqual(await page.textContent('#result'), button + ' pressed, typed: Ann ' + button);
    }
    await page.done();
});

test('MessageBox.Show(page, message) is centered and its OK closes it without a postback', async () => {
    const page = await open('/Default.aspx');
    const message = await showMessage(page, '#btnMessage');
    assert.match(await page.textContent(message), /A plain message\./);
    await assertCentered(page, message);
    await page.evaluate(() => { window.notReloaded = true; });
    await page.click(message + ' input[value=OK]');
    assert.strictEqual(await page.locator(message).isVisible(), false);
    assert.strictEqual(await page.evaluate(() => window.notReloaded), true);
    await page.done();
});

test('MessageBox with a title, and an instance with size, alignment and no resizing', async () => {
    const page = await open('/Default.aspx');
    let message = await showMessage(page, '#btnTitledMessage');
    assert.strictEqual(await page.textContent(message.replace('PopupContainer', 'Title')), 'Note');

    message = await showMessage(page, '#btnCustomMessage');
    assert.strictEqual(await page.textContent(message.replace('PopupContainer', 'Title')), 'Custom');
    const b = await assertCentered(page, message);
    assert.deepStrictEqual([b.width, b.height], [320, 160]);
    assert.strictEqual(await page.locator(message + ' .popupBody div').evaluate(d => d.style.textAlign), '');
    assert.strictEqual(await page.locator(message + ' .resizeHandle').count(), 0);
    await page.done();
});

test('the close image closes its popup and mousedown brings a popup to the front', async () => {
    const page = await open('/Default.aspx');
    const message = await showMessage(page, '#btnMessage');
    const zIndex = s => page.locator(s).evaluate(e => Number(getComputedStyle(e).zIndex) || 0);
    await page.mouse.click(60, 150);
    assert.ok(await zIndex('#popup_PopupContainer') > await zIndex(message));
    await page.click(message + ' .popupBody');
    assert.ok(await zIndex(message) > await zIndex('#popup_PopupContainer'));
    await page.click('#popup_Title img');
    assert.strictEqual(await page.locator('#popup_PopupContainer').isVisible(), false);
    await page.done();
});

test('dragging the header moves the popup, and without a header the body does', async () => {
    const page = await open('/Default.aspx');
    await drag(page, '#popup_PopupHeader', 100, 50);
    assert.deepStrictEqual(await box(page, '#popup_PopupContainer'), { x: 140, y: 130, width: 360, height: 200 });
    await page.done();

    const options = await open('/Options.aspx');
    await drag(options, '#bare_PopupBody', -100, 30);
    const b = await box(options, '#bare_PopupContainer');
    assert.deepStrictEqual([b.x, b.y], [400, 50]);
    await options.done();
});

test('the resize handle resizes within the limits and the body follows', async () => {
    const page = await open('/Default.aspx');
    const fitted = async (popup) => {
        const [c, h, b, f] = await Promise.all(['Container', 'Header', 'Body', 'Footer']
            .map(part => box(page, '#' + popup + '_Popup' + part)));
        assert.ok(Math.abs(b.height - (c.height - 2 - h.height - f.height)) <= 1);
        return [c.width, c.height];
    };
    await drag(page, '#popup_PopupContainer .resizeHandle', 40, 30);
    assert.deepStrictEqual(await fitted('popup'), [400, 230]);
    await drag(page, '#popup_PopupContainer .resizeHandle', 900, 900);
    assert.deepStrictEqual(await fitted('popup'), [1000, 800]);
    await drag(page, '#popup_PopupContainer .resizeHandle', -1100, -900);
    assert.deepStrictEqual(await fitted('popup'), [200, 100]);
    await page.done();

    const options = await open('/Options.aspx');
    await drag(options, '#limited_PopupContainer .resizeHandle', 900, 900);
    let b = await box(options, '#limited_PopupContainer');
    assert.deepStrictEqual([b.width, b.height], [400, 300]);
    await drag(options, '#limited_PopupContainer .resizeHandle', -900, -900);
    b = await box(options, '#limited_PopupContainer');
    assert.deepStrictEqual([b.width, b.height], [250, 150]);
    assert.strictEqual(await options.locator('#bare_PopupContainer .resizeHandle').count(), 0);
    assert.strictEqual(await options.locator('#bare_PopupContainer .__naHandleCssClass').isVisible(), false);
    await options.done();
});

test('GetCssWebResourceUrl and the close image are served by WebResource.axd', async () => {
    const page = await open('/Default.aspx');
    const css = await page.request.get(base + await page.getAttribute('link[rel=stylesheet]', 'href'));
    assert.strictEqual(css.status(), 200);
    assert.match(css.headers()['content-type'], /^text\/css/);
    assert.match(await css.text(), /\.resizeHandle/);
    const image = await page.request.get(base + await page.getAttribute('#popup_Title img', 'src'));
    assert.strictEqual(image.status(), 200);
    assert.match(image.headers()['content-type'], /^image\/jpeg/);
    await page.done();
});

test('GetJavaScriptReference is served through the ScriptManager', async () => {
    const page = await open('/Default.aspx');
    const sources = await page.locator('script[src*="ScriptResource.axd"]').evaluateAll(s => s.map(e => e.src));
    const bodies = await Promise.all(sources.map(async src => (await page.request.get(src)).text()));
    assert.ok(bodies.some(body => body.includes('Solsatia.Popup = function')));
    await page.done();
});
