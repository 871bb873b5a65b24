(function () {
    var pageSize = 10;
    var shown = 0;
    var list = document.getElementById('list');
    var pageInfo = document.getElementById('pageInfo');
    var btnLoadMore = document.getElementById('btnLoadMore');

    function addItem(record) {
        var item = document.createElement('li');
        item.className = 'list-group-item';
        var link = document.createElement('a');
        link.href = '/Stretch/Records/StretchRecord/DetailModal?Id=' + encodeURIComponent(record.id);
        link.textContent = record.bridgeNo || '';
        var details = document.createElement('div');
        details.textContent = record.recordTime.replace('T', ' ').substring(0, 19) +
            ' · ' + (record.isQualified ? '合格' : '不合格') +
            ' · ' + (record.isClosed ? '已关闭' : '未关闭');
        item.appendChild(link);
        item.appendChild(details);
        list.appendChild(item);
    }

    function loadMore() {
        fetch('/api/stretch/records?SkipCount=' + shown + '&MaxResultCount=' + pageSize, { credentials: 'same-origin' })
            .then(function (response) { return response.json(); })
            .then(function (result) {
                result.items.forEach(addItem);
                shown += result.items.length;
                pageInfo.textContent = shown + ' / ' + result.totalCount;
                btnLoadMore.style.display = shown >= result.totalCount ? 'none' : '';
            });
    }

    btnLoadMore.addEventListener('click', loadMore);
    loadMore();
})();
