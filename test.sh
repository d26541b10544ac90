#!/usr/bin/env bash
# Starts the site in the background and checks its pages with curl.
cd "$(dirname "$0")"
./start.sh > start.log 2>&1 &
site=http://127.0.0.1:8080
for i in $(seq 900); do curl -sf $site/ > /dev/null && break; sleep 1; done
passed=0 failed=0

# check NAME COUNT PATTERN HTML: COUNT lines of HTML match PATTERN
check()
{
    if [ $(grep -c -- "$3" <<< "$4") = $2 ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; fi
}

# post PAGE BUTTON INPUT VALUE INPUT VALUE: fills the inputs and clicks the button
post()
{
    local form=($(curl -s $site/$1.aspx | sed -n 's/.*name="\(__VIEWSTATE\|__EVENTVALIDATION\)"[^>]*value="\([^"]*\)".*/--data-urlencode \1=\2/p'))
    curl -s $site/$1.aspx "${form[@]}" --data-urlencode __EVENTTARGET=ctl00\$Main\$$2 \
        --data-urlencode "ctl00\$Main\$$3=$4" --data-urlencode "ctl00\$Main\$$5=$6"
}

panels='id="header"\|href="\w*\.aspx"\|id="footer"'
check "home page panels" 6 "$panels" "$(curl -s $site/)"
check "product spec panels" 6 "$panels" "$(curl -s $site/ProductSpec.aspx)"

name=N$(date +%s%N)
check "customer listed, inputs emptied, kept" 2 $name "$(post Customer BuCustomerSave TbCustomerName $name TbCustomerEmail $name@a.org
curl -s $site/Customer.aspx)"
post Customer BuCustomerSave TbCustomerName Ab TbCustomerEmail $name@b.org > /dev/null
check "2-character name not stored" 0 $name@b "$(curl -s $site/Customer.aspx)"

check "product listed, inputs emptied, kept" 2 $name "$(post Products BuProductSave TbProductName $name TbUnit kg
curl -s $site/Products.aspx)"
check "list redrawn from view state" 1 "$name (kg)" "$(post Products BuProductSave TbProductName ${name}x TbUnit '')"
check "empty unit not stored" 0 ${name}x "$(curl -s $site/Products.aspx)"

echo "$passed passed, $failed failed"
kill %1
[ $failed = 0 ]
