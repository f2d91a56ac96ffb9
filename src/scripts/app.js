// Scripts the pages call, loaded by both masters.

// The element of the page whose id is the given one or, failing that, the shortest that ends with "_" and it
// (ids inside the masters' placeholders).
function findElement(doc, id) {
    var found = doc.getElementById(id);
    doc.querySelectorAll('[id$="_' + id + '"]').forEach(function (element) {
        if (!found || element.id.length < found.id.length) found = element;
    });
    return found;
}

// Posts the form back as the button, once the page's validators pass; the button shows the text and is disabled.
function disableThis(id, text) {
    if (typeof (Page_ClientValidate) == 'function' && !Page_ClientValidate()) {
        return false;
    }
    var button = document.getElementById(id);
    button.value = text;
    button.disabled = true;
    __doPostBack(button.name, '');
    return false;
}

// Marks that the dashboard preview has been generated, so that later postbacks keep it.
function UpdateOtherEvent() {
    findElement(document, 'hfEventTriggered').value = '1';
}

// Opens the lookup window; a choice there fills the hidden id and the text box of this page.
function openlookupwindow(hiddenId, textId, lookupId, pk, pgsId) {
    window.open('LookUp.aspx?lookup=' + encodeURIComponent(lookupId) + '&hf=' + encodeURIComponent(hiddenId) + '&txt=' + encodeURIComponent(textId)
        + '&PK=' + encodeURIComponent(pk) + '&pgs_id=' + encodeURIComponent(pgsId), 'lookup', 'width=400,height=400,scrollbars=yes');
}

// Called by the lookup window's entries.
function chooseLookupValue(value, text) {
    var query = new URLSearchParams(window.location.search);
    findElement(window.opener.document, query.get('hf')).value = value;
    findElement(window.opener.document, query.get('txt')).value = text;
    window.close();
    return false;
}

function toggleTooltip(imageId) {
    var div = document.getElementById('page_tooltip_div');
    var image = document.getElementById(imageId);
    var hidden = div.style.display == 'none';
    div.style.display = hidden ? '' : 'none';
    image.src = hidden ? 'Images/expand3.gif' : 'Images/collapse3.gif';
}

// Shows or hides the page's description.
function showHideTooltipDIV() {
    toggleTooltip('page_tooltip_img');
}

// Shows or hides the dashboard's description.
function showHideTooltipDIVDashboard(imageId) {
    toggleTooltip(imageId);
}
