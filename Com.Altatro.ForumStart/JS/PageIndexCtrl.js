// Page index control: the previous and next links go to the neighbouring pages, within 1..m_maxPage.
function CPageIndexCtrl(prevID, ID, nextID) {
    this.m_prevID = prevID;
    this.m_ID = ID;
    this.m_nextID = nextID;
    this.m_currPageIndex = 1;
    this.m_maxPage = 1;
    this.m_groupSize = 5;
    this.m_navigationURL = '';
}

CPageIndexCtrl.prototype.getURL = function (pageIndex) {
    pageIndex = Math.max(1, Math.min(this.m_maxPage, pageIndex));
    return this.m_navigationURL.replace('__PageIndex__', pageIndex);
};

CPageIndexCtrl.prototype.initCtrl = function () {
    var prev = document.getElementById(this.m_prevID);
    var next = document.getElementById(this.m_nextID);
    if (prev) prev.href = this.getURL(this.m_currPageIndex - 1);
    if (next) next.href = this.getURL(this.m_currPageIndex + 1);
};
