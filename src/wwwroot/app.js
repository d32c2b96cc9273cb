// Fills each table[data-url] from the API, with the fields of the form.filter beside it as the query, and
// opens [data-modal] pages in a dialog whose form posts back; a 204 answer closes it and reloads the tables.
const dialog = document.body.appendChild(document.createElement('dialog'));
const main = document.querySelector('main');

function load(root) {
    const filter = root.querySelector('form.filter');
    root.querySelectorAll('table[data-url]').forEach(async table => {
        const url = new URL(table.dataset.url, location);
        if (filter) new FormData(filter).forEach((value, key) => url.searchParams.set(key, value));
        const rows = await (await fetch(url)).json();
        table.tBodies[0]?.remove();
        const body = table.createTBody();
        for (const row of rows) {
            const tr = body.insertRow();
            if (table.dataset.check) tr.insertCell().innerHTML = `<input type="checkbox" name="${table.dataset.check}" value="${row.id}">`;
            for (const th of table.querySelectorAll('th[data-f]')) {
                tr.insertCell().textContent = row[th.dataset.f[0].toLowerCase() + th.dataset.f.slice(1)] ?? '';
            }
            if (table.dataset.edit) tr.insertCell().innerHTML = `<button data-modal="${table.dataset.edit}?id=${row.id}">✎</button>`;
        }
    });
}

document.addEventListener('click', async e => {
    const url = e.target.dataset.modal;
    if (!url) return;
    dialog.innerHTML = '<button onclick="this.parentNode.close()">✕</button>' + await (await fetch(url)).text();
    dialog.showModal();
    load(dialog);
});

document.addEventListener('change', e => {
    if (e.target.form?.classList.contains('filter')) load(e.target.closest('dialog') ?? main);
});

dialog.addEventListener('submit', async e => {
    e.preventDefault();
    const response = await fetch(e.target.action, { method: 'POST', body: new FormData(e.target) });
    if (response.status === 204) {
        dialog.close();
        load(main);
    } else {
        alert(await response.text());
    }
});

load(main);
